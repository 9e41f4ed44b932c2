/*
 * Extends the region-of-interest filter so it can also act as a generator. It adds an OpenWire
 * clock sink pin, an owned Generator settings object, and Start, Stop and Pump calls that hand
 * this component's own handle to the matching native TVLCommonROIGenFilter functions. Every
 * constructor runs _VCL_InitializeDefaults, which builds the pin and the Generator before the base
 * defaults run; if that setup throws, the base is disposed. The pin is registered with OpenWire
 * when created and in _VCL_RegisterPins, and removed with OWPinDeleted on unregistering and on
 * release. Storage teardown reaches the Generator before the base.
 */
namespace Ixvotix
{
namespace VideoLab
{
  [System.ComponentModel.ToolboxItem(false )]
  [System.ComponentModel.Description( "Abstract base class for Region Of Interest(ROI) filters that can also work as generators." )]
  public class CommonROIGenFilter :
    CommonROIFilter
  {
    private OpenWire.Proxy.SinkPin __m_VCL_ClockPin ;
    /// <summary>
    /// Owned child; the setter and _VCL_InitializeDefaults remove the current one as a child before
    /// creating its replacement.
    /// </summary>
    private Ixvotix.VideoLab.Generator __m_VCL_Generator ;

    [System.ComponentModel.Browsable( true )]
    [System.ComponentModel.Description( "The external clock pin for the filter when used as generator." )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.Category( "OpenWire" )]
    public  OpenWire.Proxy.SinkPin ClockPin
    {
      get
      {
        OpenWire.Proxy.SinkPin VCL_Result = __m_VCL_ClockPin;
        return VCL_Result ;
      }
      set
      {
        // The passed pin is not kept: a new SinkPin bound to this filter under the name ClockPin
        // is built from it, and that new pin is registered and later returned by the getter.
        this.__m_VCL_ClockPin = new OpenWire.Proxy.SinkPin( this , "ClockPin" , value ) ;
        OpenWire.Proxy.Pin.OWPinRegister( this.ClockPin ) ;
      }
    }

    [System.ComponentModel.Description( "Specifies the generator settings for filter when used as generator." )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.Browsable( true )]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    public  Ixvotix.VideoLab.Generator Generator
    {
      get
      {
        Ixvotix.VideoLab.Generator VCL_Result = __m_VCL_Generator;
        return VCL_Result ;
      }
      set
      {
        // The old Generator is detached first. The new one comes from Generator's copy
        // constructor, which takes over FrameRate, PumpPriority, ClockSource and ImageSize from
        // value instead of keeping value itself.
        this.Remove_VCL_Child( __m_VCL_Generator ) ;
        this.__m_VCL_Generator = new Ixvotix.VideoLab.Generator( this , "Generator" , value ) ;
      }
    }
    public void  Start()
    {
      // Start, Stop and Pump hold no state here; each only passes Get_Own_Handle() to the native
      // call.
      Ixvotix.VideoLab.Native.TVLCommonROIGenFilter.Start( Get_Own_Handle() );
    }

    public void  Stop()
    {
      Ixvotix.VideoLab.Native.TVLCommonROIGenFilter.Stop( Get_Own_Handle() );
    }

    public void  Pump()
    {
      Ixvotix.VideoLab.Native.TVLCommonROIGenFilter.Pump( Get_Own_Handle() );
    }
    public override void _VCL_RegisterPins()
    {
      // This class's pin is handled before the base's pins, both when registering and, below, when
      // unregistering.
      OpenWire.Proxy.Pin.OWPinRegister( this.ClockPin ) ;
      base._VCL_RegisterPins();
    }

    public override void _VCL_UnRegisterPins()
    {
      OpenWire.Proxy.Pin.OWPinDeleted( this.ClockPin ) ;

      base._VCL_UnRegisterPins();
    }

    public override void VCL_DestroyIntStorge()
    {
      // The Generator drops its pending settings, and those of its ImageSize, before the base
      // drops its own.
      __m_VCL_Generator.VCL_DestroyIntStorge();

      base.VCL_DestroyIntStorge() ;
    }

    protected void _VCL_InitializeDefaults( [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool FormInitSection , [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool Opened )
    {
      // The base always receives true for Opened, whatever value was passed in.
      this.__m_VCL_ClockPin = new OpenWire.Proxy.SinkPin( this , "ClockPin" ) ;
      OpenWire.Proxy.Pin.OWPinRegister( this.ClockPin ) ;
      this.Remove_VCL_Child( __m_VCL_Generator ) ;
      this.__m_VCL_Generator = new Ixvotix.VideoLab.Generator( this , "Generator" ) ;
      base._VCL_InitializeDefaults( FormInitSection , true ) ;
    }

    public CommonROIGenFilter( System.ComponentModel.IComponent root , [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool FormInitSection , [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool __unnamed002 ) : base( (  root ) , (  FormInitSection ) , (  false ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        // Only the constructors taking a root or container raise m_InUpdate around setup and lower
        // it once setup returns.
        this.m_InUpdate = this.m_InUpdate + 1;
        _VCL_InitializeDefaults( (  root != null ) , (  true ) ) ;
        this.m_InUpdate = this.m_InUpdate - 1;
        VCL_Constructed = true ;
      }
      finally
      {
        // If setup threw, VCL_Constructed is still false, so the base implementation is disposed
        // directly, bypassing this class's Dispose override, before the exception leaves the
        // constructor.
        if( !VCL_Constructed )
        {
          base.Dispose( true ) ;
        }
      }

    }

    public CommonROIGenFilter( System.ComponentModel.IComponent root , [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool FormInitSection ) : base( (  root ) , (  FormInitSection ) , (  false ) )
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

    public CommonROIGenFilter( [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool FormInitSection ) : base( (  FormInitSection ) )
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

    public CommonROIGenFilter( System.ComponentModel.IContainer container ) : base( (  container ) )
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

    public CommonROIGenFilter( System.ComponentModel.IComponent root ) : base( (  root ) )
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

    /// <summary>
    /// The unused argument only selects this overload; like the parameterless constructor it passes
    /// a fixed short to the base and skips the m_InUpdate bracket.
    /// </summary>
    public CommonROIGenFilter(  System.Int32 unused ) : base( (  System.Int16 )( 100 ) )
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

    public CommonROIGenFilter() : base( (  System.Int16 )( 100 ) )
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
      // A repeat call after disposal returns here, so the pin is not deleted from OpenWire twice
      // and members are not disposed again.
      if( m_IsDisposed )
      {
        return ;
      }

      OpenWire.Proxy.Pin.OWPinDeleted( this.ClockPin ) ;

      {
        // Each member is disposed only if the as-cast to IDisposable succeeds; otherwise the call
        // is skipped.
        System.IDisposable __TEMP_INTERFACE_VAR2__ = ( __m_VCL_ClockPin as System.IDisposable ) ;
        if( __TEMP_INTERFACE_VAR2__ != null )
        {
          __TEMP_INTERFACE_VAR2__.Dispose() ;
        }
      }

      {
        System.IDisposable __TEMP_INTERFACE_VAR2__ = ( __m_VCL_Generator as System.IDisposable ) ;
        if( __TEMP_INTERFACE_VAR2__ != null )
        {
          __TEMP_INTERFACE_VAR2__.Dispose() ;
        }
      }
    }

    protected override void Dispose( [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool bDisposing )
    {
      if( bDisposing )
      {
          // The base disposal sits in finally, so it runs even if ReleaseMembers throws; with
          // bDisposing false the members are left alone.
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
