/*
 * Wraps a native video filter reached through the component handle, and exposes an Enabled flag,
 * three OpenWire pins and a bitmap processing call. When Get_Own_Handle is nonzero, Enabled is
 * read and written as the native integer property. Otherwise it is kept in a private temporary
 * storage object. VCL_PopulateStorage fills that object, and VCL_PopulateFromStorage writes it
 * back and drops it once a handle exists. Every constructor runs _VCL_InitializeDefaults, which
 * creates and registers the output, input and enable pins. Dispose unregisters and disposes the
 * pins before the base class tears down.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Vcl;
using Ixvotix.VideoLab.Native;

namespace Ixvotix.VideoLab
{
    [ToolboxItem(false)]
    [Description("Abstract base class for all the video image filters.")]
  	public class CommonFilter : Vcl.VclComponent
    {
        #region Vcl Support

        private global::OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
        private global::OpenWire.Proxy.SinkPin __m_VCL_InputPin;
        private global::OpenWire.Proxy.SinkPin __m_VCL_EnablePin;
        /// <summary>
        /// While this is non-null, the Enabled getter and setter use it and leave the native
        /// property alone; it is created on demand and cleared by VCL_PopulateFromStorage or
        /// VCL_DestroyIntStorge.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        [return: MarshalAs(UnmanagedType.U1)]
        override public bool Get_Has_Storage()
        {
            return __VCL_TMP_Storage__ != null;
        }

        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<bool> Enabled;
        }

        /// <summary>
        /// Snapshots Enabled into a new storage object before the base class runs; a storage that
        /// already exists is kept as it is.
        /// </summary>
        override public void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
        {
            if(__VCL_TMP_Storage__ == null)
            {
                __T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
                // With no own handle there is no native value to copy, so Enabled stays unassigned
                // in the new storage.
                if(Get_Own_Handle() != 0)
                {
                    storage.Enabled.Set(Enabled);
                }

                __VCL_TMP_Storage__ = storage;

            }

            base.VCL_PopulateStorage(InvalidateHandle);
        }

        override public void VCL_PopulateFromStorage()
        {
            if((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
            {
                var storage = __VCL_TMP_Storage__;
                // The field is cleared before assigning Enabled so that the setter takes its
                // native branch and writes through VCL_SetIntegerProperty instead of writing back
                // into this storage.
                __VCL_TMP_Storage__ = null;

                // Only a value that was actually stored is pushed, so the native property keeps
                // its own value when nothing was set in the meantime.
                if(storage.Enabled.IsAssigned())
                {
                    Enabled = storage.Enabled.Get();

                }
                (storage as IDisposable)?.Dispose();
            }

            base.VCL_PopulateFromStorage();
        }


        #endregion
    // Internal Declarations

		[Browsable(true)]
		[Category("OpenWire")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The Video Output Pin of the filter.")]
		public global::OpenWire.Proxy.SourcePin OutputPin
		{
			get { return __m_VCL_OutputPin; }
			// Each set builds a new source pin proxy from this component, its property name and
			// the given pin, then registers it; InputPin and EnablePin do the same with sink pins.
			set { __m_VCL_OutputPin = new global::OpenWire.Proxy.SourcePin(this,"OutputPin",value); OpenWire.Proxy.Pin.OWPinRegister(OutputPin); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The Video Input Pin of the filter.")]
		[Category("OpenWire")]
		[Browsable(true)]
    	public global::OpenWire.Proxy.SinkPin InputPin
    	{
    		get { return __m_VCL_InputPin; }
    		set { __m_VCL_InputPin = new global::OpenWire.Proxy.SinkPin(this, "InputPin", value); OpenWire.Proxy.Pin.OWPinRegister(InputPin); }
    	}

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("The enable pin of the component.")]
		[Category("OpenWire")]
    	public global::OpenWire.Proxy.SinkPin EnablePin
    	{
    		get { return __m_VCL_EnablePin; }
    		set { __m_VCL_EnablePin = new global::OpenWire.Proxy.SinkPin(this, "EnablePin", value); OpenWire.Proxy.Pin.OWPinRegister(EnablePin); }
    	}

        [DefaultValue(true)]
        [Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Enables/Disables the filter.")]
        [Browsable(true)]
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Precedence is pending storage first, then the native integer property (any
                // nonzero value counts as true), and with neither of those the default true that
                // DefaultValue also declares.
                if(__VCL_TMP_Storage__ != null)
                    return __VCL_TMP_Storage__.Enabled.Get();

                if(Get_Own_Handle() != 0)
                {
        	        return (Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(),"Enabled") != 0);
                }

                return true;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // With no handle, storage is created here, so the value is buffered. If storage
                // already exists, the value goes there even when a handle is present, and it
                // reaches the native object only through VCL_PopulateFromStorage. For example,
                // setting false before a handle exists makes the getter return false from storage.
                if(Get_Own_Handle() == 0)
                    if(__VCL_TMP_Storage__ == null)
                        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if(__VCL_TMP_Storage__ != null)
                    __VCL_TMP_Storage__.Enabled.Set(value);
                else
                	Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(),"Enabled",value ? 1 : 0);
            }

        }
		#region Methods
		public System.Drawing.Bitmap ProcessBitmap( System.Drawing.Bitmap ABitmap ) 
		{
			System.Drawing.Bitmap retValue;

			// Delegates to the native TVLCommonFilter call with this component's own handle and
			// returns its result unchanged.
			retValue = TVLCommonFilter.ProcessBitmap( Get_Own_Handle(), ABitmap );
			
			return retValue;
		}

		#endregion
#region Vcl code
	public override void _VCL_RegisterPins()
	{
        // Registers all three pins before the base registers its own; _VCL_UnRegisterPins mirrors
        // this with OWPinDeleted.
        global::OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
        global::OpenWire.Proxy.Pin.OWPinRegister(InputPin);
        global::OpenWire.Proxy.Pin.OWPinRegister(EnablePin);
    base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
        global::OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
        global::OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
        global::OpenWire.Proxy.Pin.OWPinDeleted(EnablePin);
    base._VCL_UnRegisterPins();
	}

		override public void VCL_DestroyIntStorge()
		{
			// Drops the buffered storage without writing it back, so a pending Enabled value is
			// lost.
			if(__VCL_TMP_Storage__ != null)
			{
				IDisposable disp = __VCL_TMP_Storage__ as IDisposable;
				if(disp != null)
					disp.Dispose();

				__VCL_TMP_Storage__ = null;
			}	

		base.VCL_DestroyIntStorge();
		}

    	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
    	{
    // Each pin is created with its property name and registered at once; Opened is not forwarded,
    // and the base always receives true.
    __m_VCL_OutputPin = new global::OpenWire.Proxy.SourcePin(this,"OutputPin");
        global::OpenWire.Proxy.Pin.OWPinRegister(OutputPin);
    __m_VCL_InputPin = new global::OpenWire.Proxy.SinkPin(this,"InputPin");
        global::OpenWire.Proxy.Pin.OWPinRegister(InputPin);
    __m_VCL_EnablePin = new global::OpenWire.Proxy.SinkPin(this,"EnablePin");
        global::OpenWire.Proxy.Pin.OWPinRegister(EnablePin);
		base._VCL_InitializeDefaults(FormInitSection, true);
		}

    	public CommonFilter( System.ComponentModel.IComponent root, bool FormInitSection, bool unused ) :
    		base( root, FormInitSection, false )
		{
    		// m_InUpdate is raised only around defaults initialization, and initialization gets
    		// root != null as FormInitSection. If it throws, the base is disposed before the
    		// exception is rethrown to the caller.
    		try
    		{
    			++m_InUpdate;
    			_VCL_InitializeDefaults( root != null, true );
    			--m_InUpdate;
			}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}

    	public CommonFilter( System.ComponentModel.IComponent root, bool FormInitSection ) :
    		base( root, FormInitSection, false )
		{
    		try
    		{
    			++m_InUpdate;
    			_VCL_InitializeDefaults( root != null, false );
    			--m_InUpdate;
			}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}
    	/// <summary>
    	/// Unlike the root and container constructors, this one and the two base(100) constructors
    	/// below do not change m_InUpdate.
    	/// </summary>
    	public CommonFilter( bool FormInitSection ) :
    		base(FormInitSection)
		{
    		try
    		{
    			_VCL_InitializeDefaults(FormInitSection, false);
    		}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}

    	public CommonFilter(System.ComponentModel.IContainer container) :
    		base(container)
    	{
    		try
    		{
    			++m_InUpdate;
    			_VCL_InitializeDefaults( container != null, false );
    			--m_InUpdate;
			}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}

    	public CommonFilter( System.ComponentModel.IComponent root ) : base( root )
		{
    		try
    		{
    			++m_InUpdate;
    			_VCL_InitializeDefaults( root != null, false );
    			--m_InUpdate;
			}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}

    	public CommonFilter( int unused ) : base( 100 ) 
    	{
    		try
    		{
    			_VCL_InitializeDefaults( false, true );
    		}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}

    	public CommonFilter() : base( 100 ) 
    	{
    		try
    		{
    			_VCL_InitializeDefaults( false, false );
    		}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}

		private void DisposeConstructing()
		{
			// Skipped once the component is disposed. Otherwise it releases the storage if it is
			// disposable, unregisters the three pins and disposes each pin proxy; the fields are
			// not cleared afterwards.
			if(m_IsDisposed)
				return;
    			if(__VCL_TMP_Storage__ != null)
    			{
    				IDisposable disp = __VCL_TMP_Storage__ as IDisposable;
    				if(disp != null)
    					disp.Dispose();
    			}
        global::OpenWire.Proxy.Pin.OWPinDeleted(OutputPin);
        global::OpenWire.Proxy.Pin.OWPinDeleted(InputPin);
        global::OpenWire.Proxy.Pin.OWPinDeleted(EnablePin);
        if(__m_VCL_OutputPin != null)
        {
    		IDisposable disp = __m_VCL_OutputPin as IDisposable;
    		if(disp != null)
    			disp.Dispose();
    	}    		if(__m_VCL_InputPin != null)
    		{
    			IDisposable disp = __m_VCL_InputPin as IDisposable;
    			if(disp != null)
    				disp.Dispose();
    		}    		if(__m_VCL_EnablePin != null)
    		{
    			IDisposable disp = __m_VCL_EnablePin as IDisposable;
    			if(disp != null)
    				disp.Dispose();
    		}
		}

    	/// <summary>
    	/// With disposing false only the base runs. Otherwise managed cleanup goes first, and the
    	/// finally makes sure base Dispose still runs if pin cleanup throws.
    	/// </summary>
    	protected override void Dispose(bool disposing)
		{
			if(!disposing)
			{	
				base.Dispose(disposing);
				return;
			}

			try
			{
				DisposeConstructing();
			}

			finally
			{
				base.Dispose(disposing);
			}		
		}    		
#endregion
    }
}
