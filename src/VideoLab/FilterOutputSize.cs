/*
 * Keeps a filter's output frame width and height as a Size subclass whose Width and Height hide
 * the base ones with a second, separate pair of values. Each property reads and writes a native
 * VCL integer property through the handle, or buffers in a temporary storage object while one
 * exists. VCL_PopulateStorage starts buffering with a snapshot, VCL_PopulateFromStorage writes
 * assigned values back once a handle exists, and VCL_DestroyIntStorge drops them, each also
 * calling the Size base, which runs its own storage alongside. Constructors take buffering mode
 * from the container and can copy another instance.
 */
namespace Ixvotix.VideoLab
{

    [System.ComponentModel.Description("Specifies the way the output frame size will be calculated.")]
    [System.ComponentModel.ToolboxItem(false)]
  public class FilterOutputSize : Size
  {

    /// <summary>
    /// This storage is separate from the base class storage; the base flushes its storage before
    /// this class flushes its own.
    /// </summary>
    private class __T_VCL_TMP_STORAGE__
    {
      public Vcl.VclTmpStorage<ushort> Width;
      public Vcl.VclTmpStorage<ushort> Height;
    };

    /// <summary>
    /// Null while values go straight to the handle; non-null while this class buffers, which alone
    /// makes Get_Has_Storage true, even with no slot assigned.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

    public override bool Get_Has_Storage() { return ( this.__VCL_TMP_Storage__ != null ); }
    /// <summary>
    /// With a handle, the native Width and Height are copied into the new storage so buffered reads
    /// keep returning them; without one, no slot starts assigned. An existing storage is kept, so a
    /// repeated call does not overwrite values set since the first.
    /// </summary>
    public override void VCL_PopulateStorage( bool InvalidateHandle )
    {
      if( this.__VCL_TMP_Storage__ == null )
      {
        __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
        if( Get_Own_Handle() != 0 )
        {
          storage.Width.Set( this.Width );
          storage.Height.Set( this.Height );
        }

        // Published only after the snapshot, so the reads above went to the handle.
        this.__VCL_TMP_Storage__ = storage;
      }

      base.VCL_PopulateStorage( InvalidateHandle );
    }

    public override void VCL_PopulateFromStorage()
    {
      // Size flushes its own storage first, so the values set here are written after its older
      // snapshot of the same native Width and Height.
      base.VCL_PopulateFromStorage();
      // Without a handle nothing is written and the storage stays, so the buffered values wait for
      // a later call.
      if( ( Get_Own_Handle() != 0 ) && ( this.__VCL_TMP_Storage__ != null ) )
      {
        __T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
        // Clearing the field first makes the setters, which prefer storage, write to the handle;
        // unassigned slots leave the native value as it is.
        this.__VCL_TMP_Storage__ = null;
        if( storage.Width.IsAssigned() )
          this.Width = storage.Width.Get();
        if( storage.Height.IsAssigned() )
          this.Height = storage.Height.Get();

        ( storage as System.IDisposable )?.Dispose();
      }
    }

    [System.ComponentModel.DefaultValue((ushort)240)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Browsable(true)]
    public new ushort Width
    {
      get
      {
        // A value held in storage wins over the handle.
        if( this.__VCL_TMP_Storage__ != null && this.__VCL_TMP_Storage__.Width.IsAssigned() )
          return this.__VCL_TMP_Storage__.Width.Get();

        // The native int is cast to ushort; in an unchecked context a native 70000 reads back as
        // 4464 (70000 - 65536).
        if( Get_Own_Handle() != 0 )
          return (ushort)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Width" );

        // 240 by default with neither a stored value nor a handle, matching DefaultValue; Height
        // does the same with 180.
        return 240;
      }

      set
      { 
        // With neither a handle nor storage a storage is created, so the value is kept instead of
        // reaching the native call without an own handle.
        if( ( Get_Own_Handle() == 0 ) && ( this.__VCL_TMP_Storage__ == null ))
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        // While storage exists the value is buffered even when a handle is present; it reaches the
        // native property only through VCL_PopulateFromStorage.
        if( this.__VCL_TMP_Storage__ != null )
          this.__VCL_TMP_Storage__.Width.Set( value );
        else
          Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Width", (int)value );
      }
    }

    [System.ComponentModel.DefaultValue((ushort)180)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Browsable(true)]
    public new ushort Height
    {
      get
      {
        if( this.__VCL_TMP_Storage__ != null && this.__VCL_TMP_Storage__.Height.IsAssigned() )
          return this.__VCL_TMP_Storage__.Height.Get();

        if( Get_Own_Handle() != 0 )
          return (ushort)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Height" );

        return 180;
      }

      set
      { 
        if( ( Get_Own_Handle() == 0 ) && ( this.__VCL_TMP_Storage__ == null ))
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        if( this.__VCL_TMP_Storage__ != null )
          this.__VCL_TMP_Storage__.Height.Set( value );
        else
          Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Height", (int)value );
      }
    }

    /// <summary>
    /// Drops buffered values without writing them back, so assignments made while buffering are
    /// lost and later access goes to the handle.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
      if( this.__VCL_TMP_Storage__ != null )
      {
        ( this.__VCL_TMP_Storage__ as System.IDisposable		)?.Dispose();
        this.__VCL_TMP_Storage__ = null;
      }
      base.VCL_DestroyIntStorge();
    }


    public FilterOutputSize( int handle ) : base( handle ) {}

    /// <summary>
    /// Copies from other in the first case that fits: null copies nothing; a buffering other gives
    /// only its assigned slots; an other with no handle copies nothing, since it would only yield
    /// 240 and 180; otherwise its handle values are read. The base constructor has already copied
    /// the Size part the same way.
    /// </summary>
    public FilterOutputSize( Vcl.IVclContainer container, int handle, FilterOutputSize other ) : base( container, handle, other )
    {
      // If a step throws before this flag is set, the finally block disposes the base part before
      // the exception leaves; base.Dispose is a non-virtual call, so this class's Dispose override
      // does not run.
      bool bCanDispose = false;
      try
      {

        if( container.Get_Has_Storage() )
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        if( other == null )
        {
          bCanDispose = true;
          return;
        }

        if( other.__VCL_TMP_Storage__ != null )
        {
          if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
            this.Width = other.__VCL_TMP_Storage__.Width.Get();
          if( other.__VCL_TMP_Storage__.Height.IsAssigned() )
            this.Height = other.__VCL_TMP_Storage__.Height.Get();
          bCanDispose = true;
          return;
        }
      
        if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
        {
          bCanDispose = true;
          return;
        }

        // Assigned through this instance's setters, so the values land in storage when one was
        // created above, else on this handle.
        this.Width = (ushort)(other.Width);
        this.Height = (ushort)(other.Height);
        bCanDispose = true;
      }
      finally
      {
        if( !bCanDispose )
          base.Dispose( true );

      }
    }

    /// <summary>
    /// Buffers only when the container is buffering, so a new property follows its container's
    /// mode.
    /// </summary>
    public FilterOutputSize( Vcl.IVclContainer container, int handle ) : base( container, handle ) 
    {
      bool bCanDispose = false;
      try
      {
        if(!container.Get_Has_Storage() )
        {
          bCanDispose = true;
          return;
        }

        this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        bCanDispose = true;
      }
      finally
      {
        if( !bCanDispose )
          base.Dispose( true );

      }
    }

    public FilterOutputSize( Vcl.IVclContainer container, string property_name, FilterOutputSize other ) : base( container, property_name, other )
    {
      bool bCanDispose = false;
      try
      {

        if( container.Get_Has_Storage() )
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        if( other == null )
        {
          bCanDispose = true;
          return;
        }

        if( other.__VCL_TMP_Storage__ != null )
        {
          if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
            this.Width = other.__VCL_TMP_Storage__.Width.Get();
          if( other.__VCL_TMP_Storage__.Height.IsAssigned() )
            this.Height = other.__VCL_TMP_Storage__.Height.Get();
          bCanDispose = true;
          return;
        }
      
        if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
        {
          bCanDispose = true;
          return;
        }

        this.Width = (ushort)(other.Width);
        this.Height = (ushort)(other.Height);
        bCanDispose = true;
      }
      finally
      {
        if( !bCanDispose )
          base.Dispose( true );

      }
    }

    public FilterOutputSize( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) 
    {
      bool bCanDispose = false;
      try
      {
        if(!container.Get_Has_Storage() )
        {
          bCanDispose = true;
          return;
        }

        this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        bCanDispose = true;
      }
      finally
      {
        if( !bCanDispose )
          base.Dispose( true );

      }
    }

    public FilterOutputSize( Vcl.IVclContainer container ) : base( container ) 
    {
      bool bCanDispose = false;
      try
      {
        if(!container.Get_Has_Storage() )
        {
          bCanDispose = true;
          return;
        }

        this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        bCanDispose = true;
      }
      finally
      {
        if( !bCanDispose )
          base.Dispose( true );

      }
    }

    /// <summary>
    /// Always buffers, so values set before any handle are kept; an unassigned slot still falls
    /// through to the handle or the 240 and 180 defaults.
    /// </summary>
    public FilterOutputSize() 
    {
      bool bCanDispose = false;
      try
      {
        this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
        bCanDispose = true;
      }
      finally
      {
        if( !bCanDispose )
          base.Dispose( true );

      }
    }

    private void __DoDispose()
    {
      if( !m_IsDisposed )
      {
        if( this.__VCL_TMP_Storage__ != null )
        {
          ( this.__VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
        }
      }
    }

    /// <summary>
    /// The finally block runs base.Dispose(true) even if the own step throws; with disposing false
    /// only the base is called and the storage is left alone.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {

        try
        {
          __DoDispose();
        }
        finally
        {
          base.Dispose( true );
        }

      }
      else
        base.Dispose( false );

    }
  }

  
}
