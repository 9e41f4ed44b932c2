/*
 * Holds an image width and height as unsigned 16-bit values bound to a native VCL object;
 * FilterOutputSize derives from it. Each property reads and writes a native integer property
 * through the handle, or buffers in a temporary storage object while one exists.
 * VCL_PopulateStorage snapshots the native values into storage, VCL_PopulateFromStorage writes
 * assigned ones back once a handle exists, and VCL_DestroyIntStorge discards them, each then
 * calling the base. Constructors buffer when their container does and can copy another Size.
 */
namespace Ixvotix.VideoLab
{

    [System.ComponentModel.Description("Defines image size.")]
    [System.ComponentModel.ToolboxItem(false)]
  public class Size : Vcl.VclProperty
  {

    private class __T_VCL_TMP_STORAGE__
    {
      public Vcl.VclTmpStorage<ushort> Width;
      public Vcl.VclTmpStorage<ushort> Height;
    };

    /// <summary>
    /// Null while values go straight to the handle; while set, Get_Has_Storage is true even before
    /// any slot is assigned.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

    public override bool Get_Has_Storage() { return ( this.__VCL_TMP_Storage__ != null ); }
    public override void VCL_PopulateStorage( bool InvalidateHandle )
    {
      // Only the first call snapshots; later calls keep the storage so values assigned meanwhile
      // survive.
      if( this.__VCL_TMP_Storage__ == null )
      {
        __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
        if( Get_Own_Handle() != 0 )
        {
          storage.Width.Set( this.Width );
          storage.Height.Set( this.Height );
        }

        // Stored in the field only after the snapshot so the reads above go to the handle.
        this.__VCL_TMP_Storage__ = storage;
      }

      base.VCL_PopulateStorage( InvalidateHandle );
    }

    public override void VCL_PopulateFromStorage()
    {
      // Without a handle nothing is written back and the storage stays for a later call. Own
      // values are written before the base flushes.
      if( ( Get_Own_Handle() != 0 ) && ( this.__VCL_TMP_Storage__ != null ) )
      {
        __T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
        // Cleared before the assignments so the setters, which prefer storage, write to the
        // handle; unassigned slots leave the native value as it is.
        this.__VCL_TMP_Storage__ = null;
        if( storage.Width.IsAssigned() )
          this.Width = storage.Width.Get();
        if( storage.Height.IsAssigned() )
          this.Height = storage.Height.Get();

        ( storage as System.IDisposable )?.Dispose();
      }

      base.VCL_PopulateFromStorage();
    }

    [System.ComponentModel.Description("Desired Width of the generated image or Region of Interest ( ROI ).")]
    [System.ComponentModel.DefaultValue((ushort)50)]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public ushort Width
    {
      get
      {
        // A value held in storage takes precedence over the handle.
        if( this.__VCL_TMP_Storage__ != null && this.__VCL_TMP_Storage__.Width.IsAssigned() )
          return this.__VCL_TMP_Storage__.Width.Get();

        // Reached when no slot is assigned, even if storage exists; the int result is cast to
        // ushort, so in an unchecked context a native 65536 reads back as 0.
        if( Get_Own_Handle() != 0 )
          return (ushort)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Width" );

        // 50 with neither a stored value nor a handle, matching DefaultValue.
        return 50;
      }

      set
      { 
        // With neither a handle nor storage a storage is created, so a value set before the handle
        // exists is kept instead of reaching the native call without an own handle.
        if( ( Get_Own_Handle() == 0 ) && ( this.__VCL_TMP_Storage__ == null ))
          this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

        // While storage exists the value is buffered even if a handle exists, and reaches the
        // native property only through VCL_PopulateFromStorage; only a handle without storage
        // writes at once.
        if( this.__VCL_TMP_Storage__ != null )
          this.__VCL_TMP_Storage__.Width.Set( value );
        else
          Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Width", (int)value );
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((ushort)50)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Description("Desired Height of the generated image or Region of Interest ( ROI ).")]
    public ushort Height
    {
      get
      {
        if( this.__VCL_TMP_Storage__ != null && this.__VCL_TMP_Storage__.Height.IsAssigned() )
          return this.__VCL_TMP_Storage__.Height.Get();

        if( Get_Own_Handle() != 0 )
          return (ushort)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Height" );

        return 50;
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
    /// Discards the buffered values without writing them back, then calls the base; afterwards
    /// reads and writes go to the handle.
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


    /// <summary>
    /// Creates no storage, so access depends only on the handle the base reports.
    /// </summary>
    public Size( int handle ) : base( handle ) {}

    /// <summary>
    /// Buffers if the container does, then copies from other in the first case that fits: null
    /// copies nothing; a buffering other gives its assigned slots only; an other with no handle
    /// copies nothing, as it would only yield 50 and 50; otherwise its native values are read and
    /// assigned through this instance's setters, into storage if created, else onto this handle.
    /// </summary>
    public Size( Vcl.IVclContainer container, int handle, Size other ) : base( container, handle, other )
    {
      // If a step throws before this flag is set, the finally disposes the base part before the
      // exception leaves; base.Dispose is non-virtual, so this override's own step is skipped.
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

    /// <summary>
    /// Buffers only when the container is buffering, so the new property follows its container's
    /// mode.
    /// </summary>
    public Size( Vcl.IVclContainer container, int handle ) : base( container, handle ) 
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

    public Size( Vcl.IVclContainer container, string property_name, Size other ) : base( container, property_name, other )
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

    public Size( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) 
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

    public Size( Vcl.IVclContainer container ) : base( container ) 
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
    /// Always buffers, so values set before any handle are kept; unassigned slots still read
    /// through to the handle or the default of 50.
    /// </summary>
    public Size() 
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
    /// The finally makes base.Dispose(true) run even if the own step throws; with disposing false
    /// only the base runs and storage is left alone.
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
