/*
 * Holds two audio format settings, Current and BufferSize, either in the native object or in a
 * private temporary store. Property getters read the store first, then the native object, then
 * fixed defaults, and setters create a store when there is no native handle. VCL_PopulateStorage
 * snapshots native values into a new store. VCL_PopulateFromStorage later writes the assigned
 * values back to the native object and drops the store.
 */
using Vcl;
using System;

namespace Ixvotix.VideoLab
{

#region TOptionalDefaultAudioFormat Class

/// <summary>
/// Optional Audio Format settings class.
/// </summary>
[System.ComponentModel.Description("Optional Audio Format settings class.")]
[System.ComponentModel.ToolboxItem(false)]
public class OptionalDefaultAudioFormat : Ixvotix.AudioLab.AudioFormatBasic {
  /// <summary>
  /// Holds one VclTmpStorage per property. IsAssigned tells which values were actually set, so only
  /// those are written back or copied.
  /// </summary>
  private class __T_VCL_TMP_STORAGE__ {
    public Vcl.VclTmpStorage<bool> Current;
    public Vcl.VclTmpStorage<uint> BufferSize;
  }
  /// <summary>
  /// Null means property access goes straight to the native object.
  /// </summary>
  __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

  public override Boolean Get_Has_Storage() {
    return ( __VCL_TMP_Storage__ != null );
  }

  public override void VCL_PopulateStorage( Boolean InvalidateHandle) {
    if ( __VCL_TMP_Storage__ == null ) {
      __T_VCL_TMP_STORAGE__ vStorage = new __T_VCL_TMP_STORAGE__();
      // Values are snapshotted only when a native object exists; otherwise the new store starts
      // with nothing assigned.
      if ( Get_Own_Handle() != 0 ) {
        vStorage.Current.Set( Current );
        vStorage.BufferSize.Set( BufferSize );
      }
      __VCL_TMP_Storage__ = vStorage;
    }
    base.VCL_PopulateStorage( InvalidateHandle );
  }

  public override void VCL_PopulateFromStorage() {
    if ( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) ) {
      __T_VCL_TMP_STORAGE__ vTmp = __VCL_TMP_Storage__;
      // The store is cleared before assigning, so the setters below find no store and write
      // through to the native object instead of back into the store.
      __VCL_TMP_Storage__ = null;
      // Unassigned values are skipped, which leaves the native object's own values in place.
      if ( vTmp.Current.IsAssigned() )
        Current = vTmp.Current.Get();
      if ( vTmp.BufferSize.IsAssigned() )
        BufferSize = vTmp.BufferSize.Get();
      if ( vTmp is System.IDisposable )
        (( System.IDisposable)vTmp).Dispose();
    }
    base.VCL_PopulateFromStorage();
  }

  #region Properties

  /// <summary>
  /// Specifies if the current format will be used.
  /// </summary>
  [System.ComponentModel.Description("Specifies if the current format will be used.")]
  [global::System.ComponentModel.DefaultValue( true )]
  [global::System.ComponentModel.Browsable( true )]
  [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Visible )]
  [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
  public Boolean Current {
    get {
      // Sources are checked in order: the pending stored value, then the native integer property
      // (nonzero means true), then the default true when neither exists.
      if ( __VCL_TMP_Storage__ != null )
        return __VCL_TMP_Storage__.Current.Get();
      if ( Get_Own_Handle() != 0 )
        return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Current" ) != 0 );
      return true;
    }
    set {
      // With no native handle, the value goes into a new store rather than being lost. Once a
      // store exists, every write goes there, even when a handle is present, until
      // VCL_PopulateFromStorage flushes it.
      if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      if ( __VCL_TMP_Storage__ != null )
        __VCL_TMP_Storage__.Current.Set( value );
      else
        Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Current", value ? 1 : 0 );
    }
  }

  /// <summary>
  /// Specifies the desired buffer size in audio samples.
  /// </summary>
  [System.ComponentModel.Description("Specifies the desired buffer size in audio samples.")]
  [global::System.ComponentModel.DefaultValue( 1024 )]
  [global::System.ComponentModel.Browsable( true )]
  [global::System.ComponentModel.DesignerSerializationVisibility( global::System.ComponentModel.DesignerSerializationVisibility.Visible )]
  [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor),typeof(System.Drawing.Design.UITypeEditor))]
  public uint BufferSize {
    get {
      if ( __VCL_TMP_Storage__ != null )
        return __VCL_TMP_Storage__.BufferSize.Get();
      if ( Get_Own_Handle() != 0 ) {
        uint aReturn = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "BufferSize" );
        return aReturn;
      };
      // This is the default when there is neither a store nor a native handle, and it matches the
      // DefaultValue attribute above.
      return (uint)1024;
    }
    set {
      if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      if ( __VCL_TMP_Storage__ != null )
        __VCL_TMP_Storage__.BufferSize.Set( value );
      else
        Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "BufferSize", value );
    }
  }

  #endregion

  /// <summary>
  /// Drops pending stored values without writing them to the native object, then lets the base
  /// release its own storage.
  /// </summary>
  public override void VCL_DestroyIntStorge() {
    if ( __VCL_TMP_Storage__ != null ) {
      if ( __VCL_TMP_Storage__ is System.IDisposable )
        (( System.IDisposable)__VCL_TMP_Storage__).Dispose();
      __VCL_TMP_Storage__ = null;
    }
    base.VCL_DestroyIntStorge();
  }

  /// <summary>
  /// Creates no store, so properties use the native object whenever Get_Own_Handle is nonzero, and
  /// the setters create a store otherwise.
  /// </summary>
  public OptionalDefaultAudioFormat( int handle ) : base( handle ) {}

  /// <summary>
  /// Copies settings from other in order of preference: its pending stored values (only the
  /// assigned ones), then nothing if it has neither a store nor its own handle, otherwise its live
  /// property values. The copies go through this object's setters, so they land in this object's
  /// store when the container is buffering.
  /// </summary>
  public OptionalDefaultAudioFormat( Vcl.IVclContainer container, int handle, OptionalDefaultAudioFormat other ) : 
      base( container, handle, other ) {
    bool vIsConstructed = false;
    try {
      if ( container.Get_Has_Storage() )
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      if ( other == null ) {
        vIsConstructed = true;
        return;
      }
      if ( other.__VCL_TMP_Storage__ != null ) {
        if ( other.__VCL_TMP_Storage__.Current.IsAssigned() )
          Current = other.__VCL_TMP_Storage__.Current.Get();
        if ( other.__VCL_TMP_Storage__.BufferSize.IsAssigned() )
          BufferSize = other.__VCL_TMP_Storage__.BufferSize.Get();
        vIsConstructed = true;
        return;
      }
      if ( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) ) {
        vIsConstructed = true;
        return;
      }
      Current = other.Current;
      BufferSize = other.BufferSize;
      vIsConstructed = true;
    }
    finally {
      // If any step throws, the partly built object is disposed before the exception leaves the
      // constructor.
      if ( ! vIsConstructed )
        base.Dispose(true);
    }
  }

  /// <summary>
  /// A store is created only when the container itself holds storage.
  /// </summary>
  public OptionalDefaultAudioFormat( Vcl.IVclContainer container, int handle ) : base( container, handle ) {
    bool vIsConstructed = false;
    try {
      if ( ! container.Get_Has_Storage() ) {
        vIsConstructed = true;
        return;
      }
      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      vIsConstructed = true;
    }
    finally {
      if ( ! vIsConstructed )
        base.Dispose(true);
    }
  }

  /// <summary>
  /// Follows the same copy rules as the handle-based copy constructor, with the object located by
  /// property name instead.
  /// </summary>
  public OptionalDefaultAudioFormat( Vcl.IVclContainer container, String property_name, OptionalDefaultAudioFormat other ) : 
      base( container, property_name, other ) {
    bool vIsConstructed = false;
    try {
      if ( container.Get_Has_Storage() )
        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      if ( other == null ) {
        vIsConstructed = true;
        return;
      }
      if ( other.__VCL_TMP_Storage__ != null ) {
        if ( other.__VCL_TMP_Storage__.Current.IsAssigned() )
          Current = other.__VCL_TMP_Storage__.Current.Get();
        if ( other.__VCL_TMP_Storage__.BufferSize.IsAssigned() )
          BufferSize = other.__VCL_TMP_Storage__.BufferSize.Get();
        vIsConstructed = true;
        return;
      }
      if ( ! other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) ) {
        vIsConstructed = true;
        return;
      }
      Current = other.Current;
      BufferSize = other.BufferSize;
      vIsConstructed = true;
    }
    finally {
      if ( ! vIsConstructed )
        base.Dispose(true);
    }
  }

  public OptionalDefaultAudioFormat( Vcl.IVclContainer container, String property_name ) : base( container, property_name ) {
    bool vIsConstructed = false;
    try {
      if ( ! container.Get_Has_Storage() ) {
        vIsConstructed = true;
        return;
      }
      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      vIsConstructed = true;
    }
    finally {
      if ( ! vIsConstructed )
        base.Dispose(true);
    }
  }

  public OptionalDefaultAudioFormat( Vcl.IVclContainer container ) : base( container ) {
    bool vIsConstructed = false;
    try {
      if ( ! container.Get_Has_Storage() ) {
        vIsConstructed = true;
        return;
      }
      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      vIsConstructed = true;
    }
    finally {
      if ( ! vIsConstructed )
        base.Dispose(true);
    }
  }

  /// <summary>
  /// With no container or handle, a store is always created, so every set value is held there
  /// rather than sent to a native object.
  /// </summary>
  public OptionalDefaultAudioFormat() {
    bool vIsConstructed = false;
    try {
      __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
      vIsConstructed = true;
    }
    finally {
      if ( ! vIsConstructed )
        base.Dispose(true);
    }
  }

  private void DisposeStorage() {
    // Skipped once the object is disposed; the field itself is left unchanged.
    if ( m_IsDisposed ) {
    } else {
      if ( __VCL_TMP_Storage__ != null ) {
        if ( __VCL_TMP_Storage__ is System.IDisposable )
          (( System.IDisposable)__VCL_TMP_Storage__).Dispose();
      }
    }
  }

  protected override void Dispose( Boolean Disposing ) {
    if ( Disposing ) {
      // The finally ensures the base is disposed even if disposing the store throws. On the
      // finalizer path (Disposing false), the store is not touched.
      try {
        DisposeStorage();
      }
      finally {
        base.Dispose( true );
      }
    } else
      base.Dispose( false );
  }
}

#endregion

}
