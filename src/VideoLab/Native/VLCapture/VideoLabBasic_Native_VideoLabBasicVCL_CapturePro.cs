/*
 * Bridges native capture callbacks to managed delegates. Each class keeps one managed delegate and
 * registers for a named native event through AddReffInt. On each callback it wraps the native
 * arguments in an EventArgs object and invokes the delegate with the owner as sender. The three
 * classes differ only in delegate and argument types, and the error bridge also hands the
 * handler's Handled flag back to the native caller.
 */
using System;
using Vcl;
using Ixvotix.SignalLab;

namespace Ixvotix.VideoLab.Native.VLCapture
{
#region TVLCaptureProNotifyEvent Interface

#region TVLCaptureProErrorEvent Interface

public class _ErrorEvent_ : _ErrorEventBase_ {
  protected ErrorEvent mCallBack = null;

  public _ErrorEvent_(object aOwner) : base( aOwner) {}

  public override void Delegate( int P1, string P2, int P3, ref bool P4) {
    // P4 carries the incoming handled state into the event args, so a handler can read it and
    // change it.
    ErrorEventArgs e = new ErrorEventArgs( P2, P3, P4);
    mCallBack( mOwner, e);
    // Copying Handled back through the ref parameter tells the native side whether a handler dealt
    // with the error.
    P4 = e.Handled;
  }

  /// <summary>
  /// The delegate is stored before the native hookup, so a callback that arrives right after
  /// registration finds a target.
  /// </summary>
  public void AddReff( int aHandle, string aEventName, ErrorEvent aDelegate) {
    mCallBack = aDelegate;
    AddReffInt( aHandle, aEventName);
  }

  /// <summary>
  /// Only unhooks the native event once the managed delegate has become null, so removing one of
  /// several handlers keeps the bridge alive with the handlers that remain.
  /// </summary>
  public void RemoveReff( int aHandle, string aEventName, ErrorEvent aDelegate) {
    if ( aDelegate == null )
      ClearReff( aHandle, aEventName);
    else
      mCallBack = aDelegate;
  }

  public void CheckReff( int aHandle, string aEventName, ErrorEvent aDelegate) {
    // Only a non-null delegate with at least one target is re-registered, and clearing first keeps
    // the same native event from being hooked twice. A null delegate leaves the current
    // registration untouched.
    if ( aDelegate != null && (( System.MulticastDelegate)aDelegate).GetInvocationList().GetLength(0) != 0 ) {
      ClearReff( aHandle, aEventName);
      AddReff( aHandle, aEventName, aDelegate);
    }
  }
}

#endregion

#region TVLCaptureProWarningEvent Interface

public class _WarningEvent_ : _WarningEventBase_ {
  protected WarningEvent mCallBack = null;

  public _WarningEvent_(object aOwner) : base( aOwner) {}

  /// <summary>
  /// Unlike the error bridge, nothing is passed back to the native caller after the handler
  /// returns.
  /// </summary>
  public override void Delegate( int P1, string P2, int P3) {
    WarningEventArgs e = new WarningEventArgs( P2, P3);
    mCallBack( mOwner, e);
  }

  public void AddReff( int aHandle, string aEventName, WarningEvent aDelegate) {
    mCallBack = aDelegate;
    AddReffInt( aHandle, aEventName);
  }

  public void RemoveReff( int aHandle, string aEventName, WarningEvent aDelegate) {
    if ( aDelegate == null )
      ClearReff( aHandle, aEventName);
    else
      mCallBack = aDelegate;
  }

  /// <summary>
  /// Same re-registration rule as the error bridge.
  /// </summary>
  public void CheckReff( int aHandle, string aEventName, WarningEvent aDelegate) {
    if ( aDelegate != null && (( System.MulticastDelegate)aDelegate).GetInvocationList().GetLength(0) != 0 ) {
      ClearReff( aHandle, aEventName);
      AddReff( aHandle, aEventName, aDelegate);
    }
  }
}

#endregion

#region TVLCaptureProCaptureStatusEvent Interface

public class _CaptureStatusEvent_ : _CaptureStatusEventBase_ {
  protected CaptureStatusEvent mCallBack = null;

  public _CaptureStatusEvent_(object aOwner) : base( aOwner) {}

  /// <summary>
  /// The status text and code come from P2 and P3, and no handled flag is returned.
  /// </summary>
  public override void Delegate( int P1, string P2, int P3) {
    CaptureStatusEventArgs e = new CaptureStatusEventArgs( P2, P3);
    mCallBack( mOwner, e);
  }

  public void AddReff( int aHandle, string aEventName, CaptureStatusEvent aDelegate) {
    mCallBack = aDelegate;
    AddReffInt( aHandle, aEventName);
  }

  public void RemoveReff( int aHandle, string aEventName, CaptureStatusEvent aDelegate) {
    if ( aDelegate == null )
      ClearReff( aHandle, aEventName);
    else
      mCallBack = aDelegate;
  }

  public void CheckReff( int aHandle, string aEventName, CaptureStatusEvent aDelegate) {
    if ( aDelegate != null && (( System.MulticastDelegate)aDelegate).GetInvocationList().GetLength(0) != 0 ) {
      ClearReff( aHandle, aEventName);
      AddReff( aHandle, aEventName, aDelegate);
    }
  }
}

#endregion

#endregion

}
