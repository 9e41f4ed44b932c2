/*
 * Wraps a native bitmap object. _VCL_InitializeDefaults creates it through a named constructor
 * call into the library that Native.TVLBitmap loads, keeps the result in m_Handle, and then runs
 * the base defaults. Each constructor runs that setup and disposes the half-built object if the
 * setup throws.
 */
using Vcl;

namespace Ixvotix.VideoLab
{
#region class TBitmap

[System.ComponentModel.Description("Bitmap wrapper class for thread safe bitmap access.")]
[System.ComponentModel.ToolboxItem(false)]
public class Bitmap : Ixvotix.SignalLab.BasicBitmap {

  public override void VCL_DestroyIntStorge() {
    base.VCL_DestroyIntStorge();
  }

  protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened) {
    // m_Handle is set first, before the base defaults run.
    m_Handle = VCL_CreateCall(Ixvotix.VideoLab.Native.TVLBitmap._LoagVCLLibrary_(), "@Vlbitmap@TVLBitmap@", "@Vlbitmap@TVLBitmap@$bctr$qqrv");
    base._VCL_InitializeDefaults(FormInitSection, true);
  }

  #region Constructors

  public Bitmap(int aHandle) : base(100) {
    bool vIsConstructed = false;
    try {
      _VCL_InitializeDefaults(false, true);
      vIsConstructed = true;
    }
    finally {
      if ( ! vIsConstructed )
        Dispose(true);
    }
  }

  public Bitmap() : base(100) {
    bool vIsConstructed = false;
    try {
      _VCL_InitializeDefaults(false, false);
      vIsConstructed = true;
    }
    finally {
      if ( ! vIsConstructed )
        Dispose(true);
    }
  }

  #endregion

}

#endregion

}
