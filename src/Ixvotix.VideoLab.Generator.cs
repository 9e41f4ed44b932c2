/*
 * Holds the generator settings a generator-capable filter owns: frame rate, pump priority, clock
 * source and a nested FilterOutputSize for the image size. The three scalar settings are buffered
 * in temporary storage while it exists and otherwise go to native integer properties of the same
 * name. With neither, getters return 30, 0 and Internal. Container-based constructors start
 * buffering when the container reports storage. The copy constructors take over another
 * Generator's values in one of three ways, depending on where it holds them. Populating, applying
 * and discarding storage pass on to the base; discarding also reaches ImageSize.
 */
namespace Ixvotix
{
namespace VideoLab
{
  [System.ComponentModel.ToolboxItem(false )]
  [System.ComponentModel.Description( "Optional generator settings for the generator filters combined components." )]
  public class Generator :
    Vcl.VclProperty
  {
    /// <summary>
    /// Per-field pending values; IsAssigned separates written fields from untouched ones, which
    /// decides what VCL_PopulateFromStorage and the copy constructors carry over.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
      public Vcl.VclTmpStorage< int > FrameRate ;
      public Vcl.VclTmpStorage< int > PumpPriority ;
      public Vcl.VclTmpStorage< Ixvotix.SignalLab.ClockSource > ClockSource ;

    }

    /// <summary>
    /// Null unless buffering; while set, all three scalar properties read and write here regardless
    /// of the handle.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null ;
    /// <summary>
    /// Owned child; the ImageSize setter replaces it with a new FilterOutputSize built from the
    /// given value rather than keeping that value.
    /// </summary>
    private Ixvotix.VideoLab.FilterOutputSize __m_VCL_ImageSize ;

    [ return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ]
    public override  bool Get_Has_Storage()
    {
      bool VCL_Result = (  __VCL_TMP_Storage__ != null ) ;
      return VCL_Result ;
    }

    public override void VCL_PopulateStorage( [ System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 ) ] bool InvalidateHandle )
    {
      if( __VCL_TMP_Storage__ == null )
      {
        __T_VCL_TMP_STORAGE__ VCL_Storage = new __T_VCL_TMP_STORAGE__() ;
        // The snapshot is taken through the getters before the field is set, so they still read
        // the native values; without a handle the new storage stays empty.
        if( Get_Own_Handle() != (  0 ) )
        {
          VCL_Storage.FrameRate.Set( this.FrameRate ) ;
          VCL_Storage.PumpPriority.Set( this.PumpPriority ) ;
          VCL_Storage.ClockSource.Set( this.ClockSource ) ;
        }

        __VCL_TMP_Storage__ = VCL_Storage ;
      }

      base.VCL_PopulateStorage( InvalidateHandle ) ;
    }

    public override void VCL_PopulateFromStorage()
    {
      if( ( Get_Own_Handle() != (  0 ) ) && ( __VCL_TMP_Storage__ != null ) )
      {
        __T_VCL_TMP_STORAGE__ VCL_Storage = __VCL_TMP_Storage__ ;
        // Detaching first sends the setters below down the native path instead of back into this
        // storage.
        __VCL_TMP_Storage__ = null ;
        // Only assigned fields are applied. For example, if only FrameRate was set to 25 while
        // buffered, the native FrameRate becomes 25 and PumpPriority and ClockSource keep their
        // native values.
        if( VCL_Storage.FrameRate.IsAssigned() )
        {
          this.FrameRate = VCL_Storage.FrameRate.Get() ;
        }
        if( VCL_Storage.PumpPriority.IsAssigned() )
        {
          this.PumpPriority = VCL_Storage.PumpPriority.Get() ;
        }
        if( VCL_Storage.ClockSource.IsAssigned() )
        {
          this.ClockSource = VCL_Storage.ClockSource.Get() ;
        }
        System.IDisposable __TEMP_INTERFACE_VAR2__ = ( VCL_Storage as System.IDisposable ) ;
        if( __TEMP_INTERFACE_VAR2__ != null )
        {
          __TEMP_INTERFACE_VAR2__.Dispose() ;
        }
      }

      base.VCL_PopulateFromStorage() ;
    }

    [System.ComponentModel.Browsable( true )]
    [System.ComponentModel.Description( "The desired size of the generated image." )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    public  Ixvotix.VideoLab.FilterOutputSize ImageSize
    {
      get
      {
        Ixvotix.VideoLab.FilterOutputSize VCL_Result = __m_VCL_ImageSize;
        return VCL_Result ;
      }
      set
      {
        // The current child is removed before its replacement is created under the name ImageSize.
        this.Remove_VCL_Child( __m_VCL_ImageSize ) ;
        this.__m_VCL_ImageSize = new Ixvotix.VideoLab.FilterOutputSize( this , "ImageSize" , value ) ;
      }
    }

    [System.ComponentModel.DefaultValue( 30 )]
    [System.ComponentModel.Description( "Desired frame rate." )]
    [System.ComponentModel.Browsable( true )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    public int FrameRate
    {
      get
      {
        int VCL_Result;
        if( __VCL_TMP_Storage__ != null )
        {
          VCL_Result = (  __VCL_TMP_Storage__.FrameRate.Get() );
        }
        else if( Get_Own_Handle() != (  0 ) )
        {
          int __VCL_TMP_PROP_VALUE = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle() , "FrameRate" ) ;
          VCL_Result = (  __VCL_TMP_PROP_VALUE ) ;
        }
        else
        {
          // Used only with neither storage nor a handle; matches the DefaultValue attribute of 30.
          VCL_Result = (  30 );
        }

        return VCL_Result ;
      }
      set
      {
        // Setter rule shared by all three properties: with no handle and no storage, storage is
        // created first. Any existing storage then takes the value, and only with a handle and no
        // storage is the native property written.
        if( ( Get_Own_Handle() == (  0 ) ) && ( __VCL_TMP_Storage__ == null ) )
        {
          __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
        }
        if( __VCL_TMP_Storage__ != null )
        {
          __VCL_TMP_Storage__.FrameRate.Set( value ) ;
        }
        else
        {
          Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle() , "FrameRate" , (  value ) ) ;
        }
      }
    }

    [System.ComponentModel.Description( "Specifies the priority of the component as a pump." )]
    [System.ComponentModel.Browsable( true )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.DefaultValue( 0 )]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    public int PumpPriority
    {
      get
      {
        int VCL_Result;
        if( __VCL_TMP_Storage__ != null )
        {
          VCL_Result = (  __VCL_TMP_Storage__.PumpPriority.Get() );
        }
        else if( Get_Own_Handle() != (  0 ) )
        {
          int __VCL_TMP_PROP_VALUE = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle() , "PumpPriority" ) ;
          VCL_Result = (  __VCL_TMP_PROP_VALUE ) ;
        }
        else
        {
          // Default 0, matching the DefaultValue attribute.
          VCL_Result = (  0 );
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
          __VCL_TMP_Storage__.PumpPriority.Set( value ) ;
        }
        else
        {
          Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle() , "PumpPriority" , (  value ) ) ;
        }
      }
    }

    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
    [System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
    [System.ComponentModel.DefaultValue( (Ixvotix.SignalLab.ClockSource)Ixvotix.SignalLab.ClockSource.Internal)]
    [System.ComponentModel.Description( "Specifies the clock source - internal or external." )]
    [System.ComponentModel.Browsable( true )]
    public   Ixvotix.SignalLab.ClockSource ClockSource
    {
      get
      {
        Ixvotix.SignalLab.ClockSource VCL_Result;
        if( __VCL_TMP_Storage__ != null )
        {
          VCL_Result = (  __VCL_TMP_Storage__.ClockSource.Get() );
        }
        else if( Get_Own_Handle() != (  0 ) )
        {
          int __VCL_TMP_PROP_VALUE = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle() , "ClockSource" ) ;
          // The native integer is cast straight to ClockSource.
          VCL_Result = ( (  Ixvotix.SignalLab.ClockSource ) ( __VCL_TMP_PROP_VALUE ) );
        }
        else
        {
          VCL_Result = (  Ixvotix.SignalLab.ClockSource.Internal );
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
          __VCL_TMP_Storage__.ClockSource.Set( value ) ;
        }
        else
        {
          // Written as the enum's integer value.
          Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle() , "ClockSource" , ( (  int ) ( value ) ) ) ;
        }
      }
    }
    public override void VCL_DestroyIntStorge()
    {
      // Pending values are discarded here, not applied.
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

      // ImageSize is set in every constructor path, also when a copy constructor's other is null.
      __m_VCL_ImageSize.VCL_DestroyIntStorge();
      base.VCL_DestroyIntStorge() ;
    }

    /// <summary>
    /// No storage is created here, so properties use the native object or the defaults depending on
    /// Get_Own_Handle().
    /// </summary>
    public Generator(  int handle ) : base( (  handle ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        this.__m_VCL_ImageSize = new Ixvotix.VideoLab.FilterOutputSize( this , "ImageSize" ) ;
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

    public Generator(  Vcl.IVclContainer container , int handle , Ixvotix.VideoLab.Generator other ) : base( (  container ) , (  handle ) , (  other ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        // If the owning container is buffering, this Generator buffers too, so values copied below
        // land in storage rather than on a native object.
        if( container.Get_Has_Storage() )
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
        }
        // ImageSize is built from other's ImageSize, or fresh when other is null.
        this.__m_VCL_ImageSize = new Ixvotix.VideoLab.FilterOutputSize( this , "ImageSize" , other?.ImageSize ) ;
        if( ( other != null ) )
        {
          // When other is buffering, only the fields it actually assigned are copied, read
          // directly from its storage.
          if( other.__VCL_TMP_Storage__ != null )
          {
            if( other.__VCL_TMP_Storage__.FrameRate.IsAssigned() )
            {
              this.FrameRate = other.__VCL_TMP_Storage__.FrameRate.Get() ;
            }
            if( other.__VCL_TMP_Storage__.PumpPriority.IsAssigned() )
            {
              this.PumpPriority = other.__VCL_TMP_Storage__.PumpPriority.Get() ;
            }
            if( other.__VCL_TMP_Storage__.ClockSource.IsAssigned() )
            {
              this.ClockSource = other.__VCL_TMP_Storage__.ClockSource.Get() ;
            }
          }
          else if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == (  0 ) ) )
          {
          }
          else
          {
              // This branch is reached when other has no storage field but reports storage or has
              // a nonzero handle, so its getters read wherever it holds values. The empty branch
              // above covers other with neither; its getters would only yield 30, 0 and Internal,
              // so nothing is copied.
              this.FrameRate = other.FrameRate ;
              this.PumpPriority = other.PumpPriority ;
              this.ClockSource = other.ClockSource ;
          }
        }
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

    public Generator(  Vcl.IVclContainer container , int handle ) : base( (  container ) , (  handle ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        if( container.Get_Has_Storage() )
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
        }
        this.__m_VCL_ImageSize = new Ixvotix.VideoLab.FilterOutputSize( this , "ImageSize" ) ;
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
    /// Copies exactly as the handle-based copy constructor does, but identifies the property by
    /// name; CommonROIGenFilter's Generator setter uses this form.
    /// </summary>
    public Generator(  Vcl.IVclContainer container , string property_name , Ixvotix.VideoLab.Generator other ) : base( (  container ) , (  property_name ) , (  other ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        if( container.Get_Has_Storage() )
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
        }
        this.__m_VCL_ImageSize = new Ixvotix.VideoLab.FilterOutputSize( this , "ImageSize" , other?.ImageSize ) ;
        if( ( other != null ) )
        {
          if( other.__VCL_TMP_Storage__ != null )
          {
            if( other.__VCL_TMP_Storage__.FrameRate.IsAssigned() )
            {
              this.FrameRate = other.__VCL_TMP_Storage__.FrameRate.Get() ;
            }
            if( other.__VCL_TMP_Storage__.PumpPriority.IsAssigned() )
            {
              this.PumpPriority = other.__VCL_TMP_Storage__.PumpPriority.Get() ;
            }
            if( other.__VCL_TMP_Storage__.ClockSource.IsAssigned() )
            {
              this.ClockSource = other.__VCL_TMP_Storage__.ClockSource.Get() ;
            }
          }
          else if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == (  0 ) ) )
          {
          }
          else
          {
              this.FrameRate = other.FrameRate ;
              this.PumpPriority = other.PumpPriority ;
              this.ClockSource = other.ClockSource ;
          }
        }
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
    /// Non-copying constructors only decide buffering from the container and create a fresh
    /// ImageSize.
    /// </summary>
    public Generator(  Vcl.IVclContainer container , string property_name ) : base( (  container ) , (  property_name ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        if( container.Get_Has_Storage() )
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
        }
        this.__m_VCL_ImageSize = new Ixvotix.VideoLab.FilterOutputSize( this , "ImageSize" ) ;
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

    public Generator(  Vcl.IVclContainer container ) : base( (  container ) )
    {
      bool VCL_Constructed = false ;
      try
      {
        if( container.Get_Has_Storage() )
        {
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
        }
        this.__m_VCL_ImageSize = new Ixvotix.VideoLab.FilterOutputSize( this , "ImageSize" ) ;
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

    public Generator()
    {
      bool VCL_Constructed = false ;
      try
      {
        // With no container to ask, the parameterless constructor always starts buffering.
        this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__() ;
        this.__m_VCL_ImageSize = new Ixvotix.VideoLab.FilterOutputSize( this , "ImageSize" ) ;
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

    private void ReleaseMembers()
    {
      if( m_IsDisposed )
      {
        return ;
      }

      // Pending storage and ImageSize are each disposed only when they implement IDisposable;
      // nothing is applied to the native object.
      if( __VCL_TMP_Storage__ != null )
      {
        System.IDisposable __TEMP_INTERFACE_VAR2__ = ( __VCL_TMP_Storage__ as System.IDisposable ) ;
        if( __TEMP_INTERFACE_VAR2__ != null )
        {
          __TEMP_INTERFACE_VAR2__.Dispose() ;
        }
      }

      {
        System.IDisposable __TEMP_INTERFACE_VAR2__ = ( __m_VCL_ImageSize as System.IDisposable ) ;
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
          // The base disposal runs in finally, so a throw from ReleaseMembers still reaches it;
          // with bDisposing false only the base runs.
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
