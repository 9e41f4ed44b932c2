/*
 * Event data carrying a capture status text and a numeric code, both set once by the constructor
 * and exposed through read-only properties.
 */
using Vcl;
using System;

namespace Ixvotix.VideoLab
{

#region class TCaptureStatusEventArgs

public class CaptureStatusEventArgs : System.EventArgs {
  private string _m_StatusText;
  public string StatusText { get { return _m_StatusText; } }
  private int _m_StatusCode;
  public int StatusCode { get { return _m_StatusCode; } }

  public CaptureStatusEventArgs(string _a_StatusText, int _a_StatusCode) {
    _m_StatusText = _a_StatusText;
    _m_StatusCode = _a_StatusCode;
  }
}

#endregion

}
