/*
 * Wraps native VCL display objects as .NET components. CommonImageDisplay forwards Clear and
 * DisplayBitmap/DisplayImage calls to its native handle and exposes OpenWire input and output pins
 * and an AspectRatio child. Its AutoClear value is buffered in a private storage object while no
 * native handle exists, then replayed by VCL_PopulateFromStorage or discarded by
 * VCL_DestroyIntStorge. DSVideoPreviewDock opens a native TVLDSVideoPreviewDock and copies its
 * color into BackColor. Both classes' constructors run _VCL_InitializeDefaults and dispose the
 * base if it throws. _MouseMoveEventHandler_ turns native mouse-move callbacks into WinForms
 * MouseEventArgs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixvotix.Interoperability;
using Ixvotix.InteropServices.ComponentModel;
using Vcl;
using Vcl.Native;
using Ixvotix.VideoLab.Native;
using AudioLabBasicVCL;
using System.ComponentModel.Design;
using Ixvotix.Design;
using Ixvotix.Design.VideoLabBasic;
namespace Ixvotix.VideoLab
{
	[ToolboxItem(false)]
    [Description("Base abstract class for Image Displays.")]
		
	public class CommonImageDisplay : CommonDisplay
	{
		/// <summary>
		/// Reports color layout code 1, named colorBGRA here, to the base display.
		/// </summary>
		protected override int GetIntColorType()
		{
			const int colorBGRA = 1;
			return colorBGRA;
		}	
		
		/// <summary>
		/// Proxy pins and aspect-ratio child; property setters and _VCL_InitializeDefaults replace
		/// them, and __ObjectDispose disposes them.
		/// </summary>
		OpenWire.Proxy.SinkPin __m_VCL_InputPin;
		OpenWire.Proxy.SourcePin __m_VCL_UserControlOutputPin;
		AspectRatio __m_VCL_AspectRatio;

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage() 
		{
			// True while property values are held locally rather than on the native object.
			return __VCL_TMP_Storage__ != null;
		}
		
		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.I1)] bool InvalidateHandle)
		{
			if ( __VCL_TMP_Storage__ == null )
			{
				// With an own handle, the AutoClear getter reads the native property here, so the
				// storage snapshots the current native value.
				__T_VCL_TMP_STORAGE__ _Storage = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
					_Storage.AutoClear.Set( AutoClear );
				
				__VCL_TMP_Storage__ = _Storage;
			}
			
			base.VCL_PopulateStorage(InvalidateHandle);
		}

        [Description("The Video Input Pin of the display.")]
        [Category("OpenWire")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public OpenWire.Proxy.SinkPin InputPin
		{
			get { return __m_VCL_InputPin; }
			set
			{
				// Each assignment wraps the given value in a new proxy named "InputPin" and
				// registers that new proxy with OpenWire.
				__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin", value);
                OpenWire.Proxy.Pin.OWPinRegister(this.InputPin);
			}
		}

		[Browsable(true)]
        [Category("OpenWire")]
        [Description("User control source pin.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public OpenWire.Proxy.SourcePin UserControlOutputPin
		{
			get { return __m_VCL_UserControlOutputPin; }
			set
			{
				// Same pattern as InputPin, under the name "UserControlOutputPin".
				__m_VCL_UserControlOutputPin = new OpenWire.Proxy.SourcePin(this, "UserControlOutputPin", value);
                OpenWire.Proxy.Pin.OWPinRegister(this.UserControlOutputPin);
			}
		}

        /// <summary>
        /// Forwards to the native display through the own handle; virtual so subclasses can extend
        /// clearing.
        /// </summary>
        public virtual void Clear()
        {
            Native.TVLCommonImageDisplay.Clear(Get_Own_Handle());
        }


        public void DisplayBitmap(Bitmap ABitmap)
        {
            // A VCL Bitmap is passed to the native call through its function handle.
            Native.TVLCommonImageDisplay.DisplayBitmap(Get_Own_Handle(), ABitmap.Get_VCL_FunctionHandle());
        }


        public void DisplayBitmap(System.Drawing.Bitmap ABitmap)
        {
            // A System.Drawing.Bitmap goes to a separate native overload as the object itself.
            Native.TVLCommonImageDisplay.DisplayBitmap(Get_Own_Handle(), ABitmap);
        }

        public void DisplayImage(VideoBuffer AImage)
        {
            Native.TVLCommonImageDisplay.DisplayImage(Get_Own_Handle(), AImage);
        }
				
		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
			
		[Description("Specifies the desired aspect ration for the display.")]
		public AspectRatio AspectRatio
		{
			get { return __m_VCL_AspectRatio; }
			set
			{
				// Detaches the current AspectRatio child before a new one is built from the
				// assigned value.
				Remove_VCL_Child(__m_VCL_AspectRatio);
				__m_VCL_AspectRatio = new AspectRatio(this, "AspectRatio", value);
			}
		}
				
		/// <summary>
		/// Holds values set before a native handle exists, for VCL_PopulateFromStorage to replay.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> AutoClear;
		}

		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		
		[Description("Auto clear the display at the end of the video.")]
		[DefaultValue(false)]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		public bool AutoClear
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get
			{
				
				// Lookup order is buffered value first, then the native integer property (any
				// nonzero value reads as true), else false.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.AutoClear.Get();
				if ( Get_Own_Handle() != 0 )
					return Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "AutoClear") != 0;

				return false;
			}
			
			[param: MarshalAs(UnmanagedType.I1)]
			set
			{
				// With no handle and no storage, storage is created, so setting true on an
				// unopened display stores true locally and leaves the native object untouched.
				if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.AutoClear.Set( value );
				else
                	Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "AutoClear", value ? 1 : 0 );
			}
		}
		
		public override void _VCL_RegisterPins()
		{			
			// Registers this class's pins before the base registers its own.
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );			
			OpenWire.Proxy.Pin.OWPinRegister( UserControlOutputPin );

			base._VCL_RegisterPins();
		}
		
		public override void _VCL_UnRegisterPins()
		{			
			// Unregisters in the same order as _VCL_RegisterPins.
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );			
			OpenWire.Proxy.Pin.OWPinDeleted( UserControlOutputPin );			

			base._VCL_UnRegisterPins();
		}

	
		/// <summary>
		/// Drops buffered values without applying them. It also requires the AspectRatio child to
		/// exist, since that child is called without a null check.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is IDisposable )
                    ((IDisposable)( __VCL_TMP_Storage__)).Dispose();
				
				__VCL_TMP_Storage__ = null;
			}
			
			__m_VCL_AspectRatio.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		public override void VCL_PopulateFromStorage()
		{
			// Replays only when both a handle and buffered values exist.
			if ( (Get_Own_Handle() != 0) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ _Storage = __VCL_TMP_Storage__;
				// The field is cleared before AutoClear is assigned, so the setter writes the
				// native property instead of storing the value back into the buffer.
				__VCL_TMP_Storage__ = null;
				
				// Only values that were set are replayed; unset ones keep the native default.
				if( _Storage.AutoClear.IsAssigned() )
					AutoClear = _Storage.AutoClear.Get();

				if( _Storage is IDisposable )
				    ((IDisposable)( _Storage)).Dispose();
			}
			
			base.VCL_PopulateFromStorage();
		}
		/// <summary>
		/// Builds fresh pins and a fresh AspectRatio, then tells the base the object is already
		/// opened, whatever value Opened has.
		/// </summary>
		protected void _VCL_InitializeDefaults([MarshalAs(UnmanagedType.I1)] bool FormInitSection, [MarshalAs(UnmanagedType.I1)] bool Opened)
		{
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this, "InputPin");
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
			__m_VCL_UserControlOutputPin = new OpenWire.Proxy.SourcePin(this, "UserControlOutputPin");
			OpenWire.Proxy.Pin.OWPinRegister( UserControlOutputPin );
			Remove_VCL_Child(__m_VCL_AspectRatio);
			__m_VCL_AspectRatio = new AspectRatio(this, "AspectRatio");
			
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		/// <summary>
		/// Each constructor follows one pattern: it raises m_InUpdate around initialization. If
		/// initialization throws, fOK stays false, the finally block disposes the base, and the
		/// exception still propagates.
		/// </summary>
		public CommonImageDisplay(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.I1)] bool FormInitSection, [MarshalAs(UnmanagedType.I1)] bool __unnamed002) : base (root, FormInitSection, false)
		{
			bool fOK = false;
			try
			{
				
				this.m_InUpdate ++;
				// This overload passes Opened as true; root != null serves as FormInitSection.
				_VCL_InitializeDefaults(root != null, true);
				this.m_InUpdate --;
				
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
		public CommonImageDisplay(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.I1)] bool FormInitSection) : base (root, FormInitSection, false)
		{
			bool fOK = false;
			try
			{
				
				this.m_InUpdate ++;
				_VCL_InitializeDefaults(root != null, false);
				this.m_InUpdate --;
				
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// This overload does not change m_InUpdate during initialization.
		/// </summary>
		public CommonImageDisplay([MarshalAs(UnmanagedType.I1)] bool FormInitSection) : base (FormInitSection)
		{
			bool fOK = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection, false);
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
		public CommonImageDisplay(System.ComponentModel.IContainer container) : base (container)
		{
			bool fOK = false;
			try
			{
				
				this.m_InUpdate ++;
				_VCL_InitializeDefaults(container != null, false);
				this.m_InUpdate --;
				
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
		public CommonImageDisplay(System.ComponentModel.IComponent root) : base (root)
		{
			bool fOK = false;
			try
			{
				
				this.m_InUpdate ++;
				_VCL_InitializeDefaults(root != null, false);
				this.m_InUpdate --;
				
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// Dummy is ignored; the base receives 100, as in the parameterless constructor.
		/// </summary>
		public CommonImageDisplay(int Dummy) : base (100)
		{
			bool fOK = false;
			try
			{
				_VCL_InitializeDefaults(false, true);
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
		public CommonImageDisplay() : base (100)
		{
			bool fOK = false;
			try
			{
				_VCL_InitializeDefaults(false, false);
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// Does nothing once disposed. Otherwise it disposes buffered storage, unregisters both
		/// pins, then disposes the pins and the AspectRatio child.
		/// </summary>
		private void __ObjectDispose()
		{
			if ( m_IsDisposed )
				return;
			
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is IDisposable )
				    ((IDisposable)( __VCL_TMP_Storage__)).Dispose();
			}
			OpenWire.Proxy.Pin.OWPinDeleted( InputPin );			
			OpenWire.Proxy.Pin.OWPinDeleted( UserControlOutputPin );
			if( __m_VCL_InputPin != null )
				__m_VCL_InputPin.Dispose();
			if( __m_VCL_UserControlOutputPin != null )
				__m_VCL_UserControlOutputPin.Dispose();
			if( __m_VCL_AspectRatio != null )
				__m_VCL_AspectRatio.Dispose();
						
		}
		/// <summary>
		/// When Disposing is true, the base still disposes in the finally block even if local
		/// cleanup throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool Disposing)
		{
			if (Disposing)
			{
				try
				{
					__ObjectDispose();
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
	
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[Designer(typeof(LocalControlDesigner))]
	[ToolboxItem(true)]
    [Description("Docking location for video preview.")]
    [ToolboxBitmap(typeof(DSVideoPreviewDock))]
	public class DSVideoPreviewDock : CommonDisplay
	{ 
		/// <summary>
		/// Same color layout code as CommonImageDisplay.
		/// </summary>
		protected override int GetIntColorType()
		{
			const int colorBGRA = 1;
			return colorBGRA;
		}
		
		public override void VCL_DestroyIntStorge()
		{			
			base.VCL_DestroyIntStorge();
		}
		
		/// <summary>
		/// Acts only outside an update. It opens and initializes the native object, and discards
		/// buffered values unless called from AddRange.
		/// </summary>
		public override void MakeVCLInstance([MarshalAs(UnmanagedType.I1)] bool FromAddRange)
		{
			if( m_InUpdate == 0 )
			{
			  	_VCL_InitializeDefaults( false, false );
			  	if( ! FromAddRange )
			  		VCL_DestroyIntStorge();
			}
		}
		protected void _VCL_InitializeDefaults([MarshalAs(UnmanagedType.I1)] bool FormInitSection, [MarshalAs(UnmanagedType.I1)] bool Opened)
		{
			// The native library is loaded before OpenVcl creates the object.
			Native.TVLDSVideoPreviewDock._LoagVCLLibrary_();
			if( ! Opened )
				OpenVcl("TVLDSVideoPreviewDock", FormInitSection, ! ( ! m_FromDesignMode && ( m_InUpdate != 0 ) ) );
			
			if ( this.Get_VCL_Handle() != 0 )
			{
				// Saves fInInit and restores it after the BackColor assignment, so the flag after
				// this block matches its value before it.
				bool OldfInInit = fInInit;
				int vclObj;
				// Reads the native Color integer and converts it, so BackColor starts out matching
				// the native control.
				vclObj = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Color");;
				BackColor = Vcl.Native.Access.GetFromColorVCL(vclObj);;
				fInInit = OldfInInit;
			}
			base._VCL_InitializeDefaults(FormInitSection, true);
		}
		/// <summary>
		/// Same construction pattern as CommonImageDisplay: m_InUpdate is raised around
		/// initialization, and the base is disposed on failure.
		/// </summary>
		public DSVideoPreviewDock(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.I1)] bool FormInitSection, [MarshalAs(UnmanagedType.I1)] bool __unnamed002) : base (root, FormInitSection, false)
		{
			bool fOK = false;
			try
			{
				
				this.m_InUpdate ++;
				_VCL_InitializeDefaults(root != null, true);
				this.m_InUpdate --;
				
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
		public DSVideoPreviewDock(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.I1)] bool FormInitSection) : base (root, FormInitSection, false)
		{
			bool fOK = false;
			try
			{
				
				this.m_InUpdate ++;
				_VCL_InitializeDefaults(root != null, false);
				this.m_InUpdate --;
				
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
		public DSVideoPreviewDock([MarshalAs(UnmanagedType.I1)] bool FormInitSection) : base (FormInitSection)
		{
			bool fOK = false;
			try
			{
				_VCL_InitializeDefaults(FormInitSection, false);
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
		public DSVideoPreviewDock(System.ComponentModel.IContainer container) : base (container)
		{
			bool fOK = false;
			try
			{
				
				this.m_InUpdate ++;
				_VCL_InitializeDefaults(container != null, false);
				this.m_InUpdate --;
				
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
		public DSVideoPreviewDock(System.ComponentModel.IComponent root) : base (root)
		{
			bool fOK = false;
			try
			{
				
				this.m_InUpdate ++;
				_VCL_InitializeDefaults(root != null, false);
				this.m_InUpdate --;
				
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
		/// <summary>
		/// Dummy is ignored; the base receives 100.
		/// </summary>
		public DSVideoPreviewDock(int Dummy) : base (100)
		{
			bool fOK = false;
			try
			{
				_VCL_InitializeDefaults(false, true);
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
		public DSVideoPreviewDock() : base (100)
		{
			bool fOK = false;
			try
			{
				_VCL_InitializeDefaults(false, false);
				fOK = true;
			}
			finally
			{
				if( ! fOK )
					base.Dispose( true );
			}
		}
	}
}

namespace Ixvotix.VideoLab.Native.DSPreviewProps
{
	/// <summary>
	/// Adapts one native mouse-move event to a single WinForms MouseEventHandler.
	/// </summary>
	public class _MouseMoveEventHandler_ : _MouseMoveEventHandlerBase_
	{
		protected MouseEventHandler mCallBack;
		
		public _MouseMoveEventHandler_(object aOwner) 			: base(aOwner)
		{
		}
		
		/// <summary>
		/// Ignores P1 and P2 and reports no button, one click and delta 1, with P3 and P4 as X and
		/// Y. mCallBack is invoked without a null check, so AddReff must run first.
		/// </summary>
		public override void Delegate(int P1, byte P2, int P3, int P4)
		{
			mCallBack( mOwner, new System.Windows.Forms.MouseEventArgs( System.Windows.Forms.MouseButtons.None , 1 , P3 , P4 , 1 ) );
		}
		
		/// <summary>
		/// Keeps only the latest delegate, replacing any earlier one, then hooks the native event.
		/// </summary>
		public void AddReff(int aHandle, string aEventName, System.Windows.Forms.MouseEventHandler aDelegate)
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}
		
		public void RemoveReff(int aHandle, string aEventName, System.Windows.Forms.MouseEventHandler aDelegate)
		{			
			// A null delegate unhooks the native event; otherwise the callback is replaced and the
			// hook stays in place.
			if( aDelegate == null )
				ClearReff( aHandle, aEventName ); 
			else
				mCallBack = aDelegate;
		}
		
		public void CheckReff(int aHandle, string aEventName, System.Windows.Forms.MouseEventHandler aDelegate)
		{
			// Rehooks only for a non-null delegate with invocations, clearing first so the event
			// is not hooked twice.
			if( ( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength(0) != 0 ) ) 
			{
				ClearReff( aHandle, aEventName ); 
				AddReff( aHandle, aEventName, aDelegate ); 
			}
		}
	}
}
