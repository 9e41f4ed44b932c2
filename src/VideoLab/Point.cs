/*
 * Holds an X, Y pair of unsigned 16-bit coordinates or offsets bound to a native VCL object. Each
 * property reads and writes a native integer property through the handle, or, while a temporary
 * storage object exists, keeps the value there instead. VCL_PopulateStorage starts buffering with
 * a snapshot of the native values, VCL_PopulateFromStorage writes them back once a handle exists,
 * and VCL_DestroyIntStorge discards them; each then calls the base. Constructors buffer when their
 * container does, and can copy another Point.
 */
namespace Ixvotix.VideoLab
{

    [System.ComponentModel.ToolboxItem(false)]
    [System.ComponentModel.Description("X, Y coordinates or offsets parameters class.")]
    public class Point : Vcl.VclProperty
    {

      private class __T_VCL_TMP_STORAGE__
      {
        public Vcl.VclTmpStorage<ushort> X;
        public Vcl.VclTmpStorage<ushort> Y;
      };

      /// <summary>
      /// Non-null exactly while X and Y are buffered, which is what Get_Has_Storage reports.
      /// </summary>
      private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

      public override bool Get_Has_Storage() { return ( this.__VCL_TMP_Storage__ != null ); }
      /// <summary>
      /// Keeps an existing storage untouched, so a second call does not replace buffered values
      /// with a fresh snapshot; without a handle the new storage starts with no slot assigned.
      /// </summary>
      public override void VCL_PopulateStorage( bool InvalidateHandle )
      {
        if( this.__VCL_TMP_Storage__ == null )
        {
          __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
          if( Get_Own_Handle() != 0 )
          {
            storage.X.Set( this.X );
            storage.Y.Set( this.Y );
          }

          // Published only after the snapshot: the getters read storage whenever the field is set,
          // so publishing first would make them read the empty slots instead of the handle.
          this.__VCL_TMP_Storage__ = storage;
        }

        base.VCL_PopulateStorage( InvalidateHandle );
      }

      public override void VCL_PopulateFromStorage()
      {
        // Writes back only when a handle exists; otherwise the storage stays and the values wait
        // for a later call. Own values are written before the base flushes.
        if( ( Get_Own_Handle() != 0 ) && ( this.__VCL_TMP_Storage__ != null ) )
        {
          __T_VCL_TMP_STORAGE__ storage = this.__VCL_TMP_Storage__;
          // Cleared before the assignments so the setters, which prefer storage, write to the
          // handle; unassigned slots leave the native value unchanged.
          this.__VCL_TMP_Storage__ = null;
          if( storage.X.IsAssigned() )
            this.X = storage.X.Get();
          if( storage.Y.IsAssigned() )
            this.Y = storage.Y.Get();

          ( storage as System.IDisposable )?.Dispose();
        }

        base.VCL_PopulateFromStorage();
      }

      [System.ComponentModel.Description("X coordinate or offset.")]
      [System.ComponentModel.DefaultValue((ushort)0)]
      [System.ComponentModel.Browsable(true)]
      [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
      [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
      public ushort X
      {
        get
        {
          // Once storage exists it answers every read, so the handle is consulted only when there
          // is no storage.
          if( this.__VCL_TMP_Storage__ != null )
            return this.__VCL_TMP_Storage__.X.Get();

          // The native int is cast to ushort, so in an unchecked context a native -1 reads back as
          // 65535.
          if( Get_Own_Handle() != 0 )
            return (ushort)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "X" );

          // 0 with neither storage nor handle, matching DefaultValue.
          return 0;
        }

        set
        { 
          // With neither a handle nor storage a storage is created, so the value is kept instead
          // of reaching the native call without an own handle; while storage exists, values are
          // buffered even with a handle present.
          if( ( Get_Own_Handle() == 0 ) && ( this.__VCL_TMP_Storage__ == null ))
            this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

          if( this.__VCL_TMP_Storage__ != null )
            this.__VCL_TMP_Storage__.X.Set( value );
          else
            Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "X", (int)value );
        }
      }

      [System.ComponentModel.Description("Y coordinate or offset.")]
      [System.ComponentModel.DefaultValue((ushort)0)]
      [System.ComponentModel.Browsable(true)]
      [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
      [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
      public ushort Y
      {
        get
        {
          if( this.__VCL_TMP_Storage__ != null )
            return this.__VCL_TMP_Storage__.Y.Get();

          if( Get_Own_Handle() != 0 )
            return (ushort)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Y" );

          return 0;
        }

        set
        { 
          if( ( Get_Own_Handle() == 0 ) && ( this.__VCL_TMP_Storage__ == null ))
            this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

          if( this.__VCL_TMP_Storage__ != null )
            this.__VCL_TMP_Storage__.Y.Set( value );
          else
            Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Y", (int)value );
        }
      }

      /// <summary>
      /// Discards buffered X and Y without writing them back, then calls the base; later access
      /// goes to the handle.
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


      public Point( int handle ) : base( handle ) {}

      /// <summary>
      /// Starts buffering if the container is. Then, in order: a null other copies nothing; a
      /// buffering other gives only its assigned slots; an other with no handle copies nothing, as
      /// its getters would return just 0 and 0; otherwise its handle values are assigned through
      /// this instance's setters, landing in storage if one was created, else on this handle.
      /// </summary>
      public Point( Vcl.IVclContainer container, int handle, Point other ) : base( container, handle, other )
      {
        // If anything throws before this flag is set, the finally block disposes the base part
        // before the exception propagates; base.Dispose is non-virtual, so this class's override
        // is skipped.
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
            if( other.__VCL_TMP_Storage__.X.IsAssigned() )
              this.X = other.__VCL_TMP_Storage__.X.Get();
            if( other.__VCL_TMP_Storage__.Y.IsAssigned() )
              this.Y = other.__VCL_TMP_Storage__.Y.Get();
            bCanDispose = true;
            return;
          }
      
          if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
          {
            bCanDispose = true;
            return;
          }

          this.X = (ushort)(other.X);
          this.Y = (ushort)(other.Y);
          bCanDispose = true;
        }
        finally
        {
          if( !bCanDispose )
            base.Dispose( true );

        }
      }

      /// <summary>
      /// Buffers only when the container is buffering, keeping the new property in its container's
      /// mode.
      /// </summary>
      public Point( Vcl.IVclContainer container, int handle ) : base( container, handle ) 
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
      /// Same copy order as the handle-based copy constructor; only the base is given a property
      /// name instead of a handle.
      /// </summary>
      public Point( Vcl.IVclContainer container, string property_name, Point other ) : base( container, property_name, other )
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
            if( other.__VCL_TMP_Storage__.X.IsAssigned() )
              this.X = other.__VCL_TMP_Storage__.X.Get();
            if( other.__VCL_TMP_Storage__.Y.IsAssigned() )
              this.Y = other.__VCL_TMP_Storage__.Y.Get();
            bCanDispose = true;
            return;
          }
      
          if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
          {
            bCanDispose = true;
            return;
          }

          this.X = (ushort)(other.X);
          this.Y = (ushort)(other.Y);
          bCanDispose = true;
        }
        finally
        {
          if( !bCanDispose )
            base.Dispose( true );

        }
      }

      public Point( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) 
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

      public Point( Vcl.IVclContainer container ) : base( container ) 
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
      /// Always buffers, so values set before a handle exists are kept.
      /// </summary>
      public Point() 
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
      /// The finally block makes base.Dispose(true) run even if the own step throws; with disposing
      /// false only the base runs and the storage is left alone.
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
