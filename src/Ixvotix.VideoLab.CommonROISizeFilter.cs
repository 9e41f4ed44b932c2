/*
 * Adds two image settings, InterpolationType and BackgroundColor, to the region-of-interest
 * filter. Each is read and written either through the native object behind Get_VCL_Handle() or
 * through a temporary storage object. While storage exists it takes priority even over a valid
 * handle; with neither, getters return Linear and Black and setters create storage.
 * VCL_PopulateStorage snapshots live values into storage, VCL_PopulateFromStorage writes assigned
 * ones back natively and drops the storage, and VCL_DestroyIntStorge drops it without applying
 * anything. All three then pass on to the base class.
 */
namespace Ixvotix
{
namespace VideoLab
{
  [System.ComponentModel.ToolboxItem(false )]
  [System.ComponentModel.Description( "Base abstract class for video filters with Region Of Interest." )]
  public class CommonROISizeFilter :
    CommonROIFilter
  {
    /// <summary>
    /// Pending values kept while properties are buffered; IsAssigned tells which fields were
    /// actually written, and only those are applied later.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
      public Vcl.VclTmpStorage< Ixvotix.VideoLab.InterpolationType > InterpolationType ;
      public Vcl.VclTmpStorage< System.Drawing.Color > BackgroundColor ;

    }

    /// <summary>
    /// Null means properties use the native object or defaults; non-null means they are buffered
    /// here. Get_Has_Storage reports exactly this.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null ;
    [ return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ]
    public override  bool Get_Has_Storage()
    {
      bool VCL_Result = (  __VCL_TMP_Storage__ != null ) ;
      return VCL_Result ;
    }

    public override void VCL_PopulateStorage( [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool InvalidateHandle )
    {
      // Storage that already exists is kept as is, so a second call does not overwrite values set
      // since the first.
      if( __VCL_TMP_Storage__ == null )
      {
        __T_VCL_TMP_STORAGE__ VCL_Storage = new __T_VCL_TMP_STORAGE__() ;
        // Values are read through the getters before the field is assigned. The getters check
        // storage first, so assigning it earlier would make them read the empty storage instead of
        // the native object. Without a handle the new storage starts empty.
        if( Get_Own_Handle() != (  0 ) )
        {
          VCL_Storage.InterpolationType.Set( this.InterpolationType ) ;
          {
            System.Drawing.Color __VCL_TMP_PROP_VALUE = this.BackgroundColor ;
            VCL_Storage.BackgroundColor.Set( __VCL_TMP_PROP_VALUE ) ;
          }
        }
          __VCL_TMP_Storage__ = VCL_Storage ;
      }

        // The base runs whether or not storage was just created, and gets InvalidateHandle
        // unchanged.
        base.VCL_PopulateStorage( InvalidateHandle ) ;
    }

    public override void VCL_PopulateFromStorage()
    {
      // Without both a handle and pending storage nothing is applied, but the base is still
      // called.
      if( ( Get_Own_Handle() != (  0 ) ) && ( __VCL_TMP_Storage__ != null ) )
      {
          {
            __T_VCL_TMP_STORAGE__ VCL_Storage = __VCL_TMP_Storage__ ;
            // The field is cleared before applying, so the setters below find no storage and write
            // to the native object instead of back into this same storage.
            __VCL_TMP_Storage__ = null ;
            // Unassigned fields are skipped, leaving the native value untouched.
            if( VCL_Storage.InterpolationType.IsAssigned() )
            {
              this.InterpolationType = VCL_Storage.InterpolationType.Get() ;
            }
            if( VCL_Storage.BackgroundColor.IsAssigned() )
            {
              System.Drawing.Color __VCL_TMP_PROP_VALUE = VCL_Storage.BackgroundColor.Get() ;
              this.BackgroundColor = __VCL_TMP_PROP_VALUE ;
            }
            System.IDisposable __TEMP_INTERFACE_VAR2__ = ( VCL_Storage as System.IDisposable ) ;
            if( __TEMP_INTERFACE_VAR2__ != null )
            {
              __TEMP_INTERFACE_VAR2__.Dispose() ;
            }
          }
      }

      base.VCL_PopulateFromStorage() ;
    }

    [System.ComponentModel.DefaultValue( (Ixvotix.VideoLab.InterpolationType)Ixvotix.VideoLab.InterpolationType.Linear)]
    [System.ComponentModel.Description( "Desired type of interpolation to be used." )]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.Browsable( true )]
    public   Ixvotix.VideoLab.InterpolationType InterpolationType
    {
      get
      {
        Ixvotix.VideoLab.InterpolationType VCL_Result;
        // Storage is checked before the handle, so while buffered the native value is never
        // consulted.
        if( __VCL_TMP_Storage__ != null )
        {
          VCL_Result = (  __VCL_TMP_Storage__.InterpolationType.Get() );
        }
        else if( Get_Own_Handle() != (  0 ) )
        {
          int __VCL_TMP_PROP_VALUE = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle() , "InterpolationType" ) ;
          // The native integer is cast straight to the enum.
          VCL_Result = ( (  Ixvotix.VideoLab.InterpolationType ) ( __VCL_TMP_PROP_VALUE ) );
        }
        else
        {
          // Used only with neither storage nor a handle; matches the DefaultValue attribute.
          VCL_Result = (  Ixvotix.VideoLab.InterpolationType.Linear );
        }

        return VCL_Result ;
      }
      set
      {
        // Example: with Get_Own_Handle() at 0 and no storage, the first set creates storage and
        // records the value there, and a later VCL_PopulateFromStorage with a handle applies it.
        // With a handle and no storage the value goes straight to the native property.
        if( ( Get_Own_Handle() == (  0 ) ) && ( __VCL_TMP_Storage__ == null ) )
        {
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
        }
        if( __VCL_TMP_Storage__ != null )
        {
          __VCL_TMP_Storage__.InterpolationType.Set( value ) ;
        }
        else
        {
          Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle() , "InterpolationType" , ( (  int ) ( value ) ) ) ;
        }
      }
    }

    [System.ComponentModel.Browsable( true )]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    [System.ComponentModel.Description( "Specifies the background color for the resulting image." )]
    [System.ComponentModel.DefaultValue( typeof( System.Drawing.Color ), "Black" )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    public  System.Drawing.Color BackgroundColor
    {
      get
      {
        System.Drawing.Color VCL_Result;
        if( __VCL_TMP_Storage__ != null )
        {
          VCL_Result = (  __VCL_TMP_Storage__.BackgroundColor.Get() );
        }
        else if( Get_Own_Handle() != (  0 ) )
        {
          // The color is held natively as an integer; GetFromColorVCL turns it back into a
          // System.Drawing.Color, and the setter uses GetVCLColor for the reverse.
          System.Drawing.Color __VCL_TMP_PROP_VALUE = Vcl.Native.Access.GetFromColorVCL( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle() , "BackgroundColor" ) ) ;
          VCL_Result = (  __VCL_TMP_PROP_VALUE ) ;
        }
        else
        {
          VCL_Result = (  System.Drawing.Color.Black );
        }

        return VCL_Result ;
      }
      set
      {
        if( ( Get_Own_Handle() == (  0 ) ) && ( __VCL_TMP_Storage__ == null ) )
        {
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
        }
        if( __VCL_TMP_Storage__ != null )
        {
          __VCL_TMP_Storage__.BackgroundColor.Set( value ) ;
        }
        else
        {
          int __VCL_TMP_COLOR_VALUE = Vcl.Native.Access.GetVCLColor( value ) ;
          Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle() , "BackgroundColor" , (  __VCL_TMP_COLOR_VALUE ) ) ;
        }
      }
    }
    public override void VCL_DestroyIntStorge()
    {
      // Pending values are discarded here, not applied as in VCL_PopulateFromStorage.
      if( __VCL_TMP_Storage__ != null )
      {
          {
            System.IDisposable __TEMP_INTERFACE_VAR2__ = ( __VCL_TMP_Storage__ as System.IDisposable ) ;
            if( __TEMP_INTERFACE_VAR2__ != null )
            {
              __TEMP_INTERFACE_VAR2__.Dispose() ;
            }
          }
        __VCL_TMP_Storage__ = null ;
      }

        base.VCL_DestroyIntStorge() ;
    }

    protected void _VCL_InitializeDefaults( [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool FormInitSection , [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool Opened )
    {
      // This class has no members to set up, so it only forwards, passing true for Opened whatever
      // was given.
      base._VCL_InitializeDefaults( FormInitSection , true ) ;
    }

    /// <summary>
    /// Every constructor follows one pattern: some bracket setup with m_InUpdate, setup gets
    /// FormInitSection from whether root or container is non-null, and a throw during setup
    /// disposes the base.
    /// </summary>
    public CommonROISizeFilter( System.ComponentModel.IComponent root , [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool FormInitSection , [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool __unnamed002 ) : base( (  root ) , (  FormInitSection ) , (  false ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        this.m_InUpdate = this.m_InUpdate + 1;
        _VCL_InitializeDefaults( (  root != null ) , (  true ) ) ;
        this.m_InUpdate = this.m_InUpdate - 1;
        VCL_Constructed = true ;
      }
      finally
      {
        // On failure the base implementation is disposed directly and the exception propagates.
        if( !VCL_Constructed )
        {
          base.Dispose( true ) ;
        }
      }

    }

    public CommonROISizeFilter( System.ComponentModel.IComponent root , [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool FormInitSection ) : base( (  root ) , (  FormInitSection ) , (  false ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        this.m_InUpdate = this.m_InUpdate + 1;
        _VCL_InitializeDefaults( (  root != null ) , (  false ) ) ;
        this.m_InUpdate = this.m_InUpdate - 1;
        VCL_Constructed = true ;
      }
      finally
      {
        if( !VCL_Constructed )
        {
          base.Dispose( true ) ;
        }
      }

    }

    public CommonROISizeFilter( [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool FormInitSection ) : base( (  FormInitSection ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        _VCL_InitializeDefaults( (  FormInitSection ) , (  false ) ) ;
        VCL_Constructed = true ;
      }
      finally
      {
        if( !VCL_Constructed )
        {
          base.Dispose( true ) ;
        }
      }

    }

    public CommonROISizeFilter( System.ComponentModel.IContainer container ) : base( (  container ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        this.m_InUpdate = this.m_InUpdate + 1;
        _VCL_InitializeDefaults( (  container != null ) , (  false ) ) ;
        this.m_InUpdate = this.m_InUpdate - 1;
        VCL_Constructed = true ;
      }
      finally
      {
        if( !VCL_Constructed )
        {
          base.Dispose( true ) ;
        }
      }

    }

    public CommonROISizeFilter( System.ComponentModel.IComponent root ) : base( (  root ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        this.m_InUpdate = this.m_InUpdate + 1;
        _VCL_InitializeDefaults( (  root != null ) , (  false ) ) ;
        this.m_InUpdate = this.m_InUpdate - 1;
        VCL_Constructed = true ;
      }
      finally
      {
        if( !VCL_Constructed )
        {
          base.Dispose( true ) ;
        }
      }

    }

    public CommonROISizeFilter(  System.Int32 unused ) : base( (  System.Int16 )( 100 ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        _VCL_InitializeDefaults( (  false ) , (  true ) ) ;
        VCL_Constructed = true ;
      }
      finally
      {
        if( !VCL_Constructed )
        {
          base.Dispose( true ) ;
        }
      }

    }

    public CommonROISizeFilter() : base( (  System.Int16 )( 100 ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        _VCL_InitializeDefaults( (  false ) , (  false ) ) ;
        VCL_Constructed = true ;
      }
      finally
      {
        if( !VCL_Constructed )
        {
          base.Dispose( true ) ;
        }
      }

    }

    private void ReleaseMembers()
    {
      if( m_IsDisposed )
      {
        return ;
      }

      // Pending storage is disposed when it implements IDisposable; its values are not applied to
      // the native object.
      if( __VCL_TMP_Storage__ != null )
      {
        System.IDisposable __TEMP_INTERFACE_VAR2__ = ( __VCL_TMP_Storage__ as System.IDisposable ) ;
        if( __TEMP_INTERFACE_VAR2__ != null )
        {
          __TEMP_INTERFACE_VAR2__.Dispose() ;
        }
      }
    }

    protected override void Dispose( [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool bDisposing )
    {
      // With bDisposing true, ReleaseMembers runs and the base disposal follows in finally even if
      // it throws; with false only the base runs.
      if( bDisposing )
      {
          try
          {
            ReleaseMembers() ;
          }
          finally
          {
            base.Dispose( true ) ;
          }
      }
      else
      {
        base.Dispose( false ) ;
      }

    }

  }
}
}
