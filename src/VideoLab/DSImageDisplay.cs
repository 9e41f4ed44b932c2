/*
 * Wraps the native TVLDSImageDisplay video display in a .NET control, forwarding properties,
 * events and calls to it through its handle. While no native handle exists, FullScreen, UseVMR and
 * ShowCursor are kept in a private temporary storage object. VCL_PopulateStorage fills that
 * storage from the native side, and VCL_PopulateFromStorage pushes its assigned values back once a
 * handle exists and re-registers events. Event handlers stay as managed delegates and are
 * registered with the native object by name, through one dispatcher per event.
 * _VCL_InitializeDefaults runs from every constructor and, outside an update, from
 * MakeVCLInstance; it opens the native object, reads its color and rebuilds the dispatchers and
 * the Graph wrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Ixvotix.Types;
using Ixvotix.Native;
using Ixvotix.AudioLab;
using Ixvotix.Design;
using Ixvotix.Design.VideoLabBasic;
using Ixvotix.VideoLab.Native.VLDSImageDisplay;

namespace Ixvotix.VideoLab
{
	[ToolboxItem(true)]
	[Designer(typeof(LocalControlDesigner))]
	[Description("Video display component using DirectShow.")]
	[ToolboxBitmap(typeof(DSImageDisplay))]
	[TypeConverter( typeof(Vcl.VCLCopmonentConverter))]
	public class DSImageDisplay : CommonImageDisplay
	{
		[Description("Occurs when the full screen is lost.")]
		public event EventHandler	FullScreenLost
		{
			add
			{
				// The whole multicast delegate, not just the new handler, goes to the dispatcher,
				// which keeps it and registers it under the native event name for this handle.
				__m_VCL_OnFullScreenLost += value;
				__m_VCL_OnFullScreenLostDispatch.AddReff( Get_Own_Handle(), "OnFullScreenLost", __m_VCL_OnFullScreenLost );
			}
			remove
			{
				__m_VCL_OnFullScreenLost -= value;
				// Once the last handler is removed the delegate is null and the dispatcher drops
				// the native registration; otherwise it only keeps the reduced chain.
				__m_VCL_OnFullScreenLostDispatch.RemoveReff( Get_Own_Handle(), "OnFullScreenLost", __m_VCL_OnFullScreenLost );
			}
		}

		[Description("Occurs when the window is closed.")]
		public event EventHandler	WindowDestroyed
		{
			add
			{
				__m_VCL_OnWindowDestroyed += value;
				// Same pattern as FullScreenLost, under the native name OnWindowDestroyed.
				__m_VCL_OnWindowDestroyedDispatch.AddReff( Get_Own_Handle(), "OnWindowDestroyed", __m_VCL_OnWindowDestroyed );
			}
			remove
			{
				__m_VCL_OnWindowDestroyed -= value;
				__m_VCL_OnWindowDestroyedDispatch.RemoveReff( Get_Own_Handle(), "OnWindowDestroyed", __m_VCL_OnWindowDestroyed );
			}
		}

		/// <summary>
		/// Managed handler chains for the two events; after every change they are handed to the
		/// matching dispatcher, which invokes them when the native side raises the event.
		/// </summary>
		EventHandler __m_VCL_OnFullScreenLost;
		_EventHandler_	__m_VCL_OnFullScreenLostDispatch;
		EventHandler __m_VCL_OnWindowDestroyed;
		_EventHandler_	__m_VCL_OnWindowDestroyedDispatch;

		[Description("The DirectShow Graph.")]
		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		public  DSGraph Graph
		{
			get { return __m_VCL_Graph; }
			set 
			{
				// The assigned graph is not stored as is: the old child wrapper is removed and a
				// new DSGraph bound to this control under the name Graph is built from value.
				Remove_VCL_Child( __m_VCL_Graph );
				__m_VCL_Graph = new DSGraph( this, "Graph", value);
			}
		}

		[DefaultValue(false)]
		[Description("Full Screen mode.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		public bool FullScreen
		{
			get 
			{ 
				// Stored values win over the native object, so reads match what was parked; with
				// neither storage nor handle the default false is returned.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.FullScreen.Get();
				if( Get_Own_Handle() != 0 )
					return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "FullScreen") != 0 );
				return false;
			}
			
			set 
			{
				// Without a handle the value is parked in storage, created on first use; once
				// storage exists, writes go there even with a handle, until
				// VCL_PopulateFromStorage clears it.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.FullScreen.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "FullScreen", value ?1:0 );
			}
		}

		[DefaultValue(false)]
		[Description("Use Windows Mixer Renderer 9 if possible.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		public bool UseVMR
		{
			get 
			{ 
				// Same storage-first rules as FullScreen, under the native property UseVMR.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.UseVMR.Get();
				if( Get_Own_Handle() != 0 )
					return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "UseVMR") != 0 );
				return false;
			}
			
			set 
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.UseVMR.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "UseVMR", value ?1:0 );
			}
		}

		[DefaultValue(true)]
		[Description("Specifies if the mouse cursor will be visible.")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		public bool ShowCursor
		{
			get 
			{ 
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.ShowCursor.Get();
				if( Get_Own_Handle() != 0 )
					return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ShowCursor") != 0 );
				// The fallback here is true, matching its DefaultValue attribute, unlike the other
				// two flags.
				return true;
			}
			
			set 
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.ShowCursor.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ShowCursor", value ?1:0 );
			}
		}

		protected override int GetIntColorType()
		{
			int Result;

			// Always returns 1.
			Result = (int)(1);

			return Result;
		}		public override void Clear()
		{
			// Clear and Start forward straight to the native TVLDSImageDisplay functions with this
			// control's own handle; nothing is parked in storage for them.
			Ixvotix.VideoLab.Native.TVLDSImageDisplay.Clear(Get_Own_Handle());
		}		public void Start( int AWidth, int AHeight, VideoFormat AVideoFormat )
		{
			Ixvotix.VideoLab.Native.TVLDSImageDisplay.Start(Get_Own_Handle(), AWidth, AHeight, AVideoFormat);
		}		private class __T_VCL_TMP_STORAGE__
		{
			/// <summary>
			/// Each slot records whether it was assigned, so only values actually set are replayed
			/// onto the native object.
			/// </summary>
			public Vcl.VclTmpStorage<bool> FullScreen = new Vcl.VclTmpStorage<bool>();
			public Vcl.VclTmpStorage<bool> UseVMR = new Vcl.VclTmpStorage<bool>();
			public Vcl.VclTmpStorage<bool> ShowCursor = new Vcl.VclTmpStorage<bool>();		}
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;


		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool Result;

			// True exactly while property values are parked in temporary storage.
			Result = (__VCL_TMP_Storage__ != null);

			return Result;
		}

		public override void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
		{
			// Existing storage is kept, so values parked earlier are not overwritten by native
			// reads.
			if( __VCL_TMP_Storage__ == null)
			{
				__T_VCL_TMP_STORAGE__ vNewStore = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0)
				{
					// These getters read the native object, because the storage field stays null
					// until the assignment below; without a handle no slot is set.
					vNewStore.FullScreen.Set( FullScreen );
					vNewStore.UseVMR.Set( UseVMR );
					vNewStore.ShowCursor.Set( ShowCursor );
				}

				__VCL_TMP_Storage__ = vNewStore;
			}
		 base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( Get_Own_Handle() != 0)
			{
				// The field is cleared before replay so the property setters below take their
				// native path instead of writing back into the same storage.
				if( __VCL_TMP_Storage__ != null )
				{
					__T_VCL_TMP_STORAGE__ vTempStore = __VCL_TMP_Storage__;
					__VCL_TMP_Storage__ = null;
					if( vTempStore.FullScreen.IsAssigned())
						FullScreen = vTempStore.FullScreen.Get();
					if( vTempStore.UseVMR.IsAssigned())
						UseVMR = vTempStore.UseVMR.Get();
					if( vTempStore.ShowCursor.IsAssigned())
						ShowCursor = vTempStore.ShowCursor.Get();
					if( vTempStore is IDisposable )
						( vTempStore as IDisposable).Dispose();
				}

				// Runs whenever a handle exists, so handler chains added without a handle, or
				// bound to an earlier one, are re-registered on the current handle.
				__m_VCL_OnFullScreenLostDispatch.CheckReff( Get_Own_Handle(), "OnFullScreenLost", __m_VCL_OnFullScreenLost );
				__m_VCL_OnWindowDestroyedDispatch.CheckReff( Get_Own_Handle(), "OnWindowDestroyed", __m_VCL_OnWindowDestroyed );
			}
		 base.VCL_PopulateFromStorage();
		}

		Ixvotix.AudioLab.DSGraph __m_VCL_Graph;

		public override void VCL_DestroyIntStorge()
		{
			// Drops parked values without replaying them, then lets the Graph wrapper and the base
			// class drop theirs.
			if( __VCL_TMP_Storage__ != null )
			{
				if( __VCL_TMP_Storage__ is IDisposable )
					( __VCL_TMP_Storage__ as IDisposable ).Dispose();

				__VCL_TMP_Storage__ = null;
			}
			// No null check is made; every constructor sets the graph through
			// _VCL_InitializeDefaults.
			__m_VCL_Graph.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}

		public override void MakeVCLInstance([MarshalAs(UnmanagedType.U1)] bool FromAddRange)
		{
			// Skipped while m_InUpdate is nonzero; a call coming from AddRange keeps the parked
			// storage, any other call discards it.
			if( m_InUpdate == (int)(0) )
			{
				_VCL_InitializeDefaults( false, false);
				if( ! FromAddRange )
					VCL_DestroyIntStorge();
			}
		}

		protected void _VCL_InitializeDefaults([MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened)
		{
			// The native library is loaded first; when Opened is true OpenVcl is skipped and only
			// the remaining setup runs.
			Ixvotix.VideoLab.Native.TVLDSImageDisplay._LoagVCLLibrary_();
			if( ! Opened )
				OpenVcl("TVLDSImageDisplay", FormInitSection, !((( m_FromDesignMode == false ) && ( m_InUpdate != (int)(0) ))));
			if( Get_VCL_Handle() != 0 )
			{
				// fInInit is saved and restored around the BackColor assignment so reading the
				// native color leaves that flag as it was.
				bool fInInitSaved = fInInit;
					BackColor = Vcl.Native.Access.GetFromColorVCL( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" ));
				fInInit = fInInitSaved;
			}
			// Fresh dispatchers and a fresh Graph wrapper replace any from an earlier call, since
			// MakeVCLInstance can run this again.
			__m_VCL_OnFullScreenLostDispatch = new _EventHandler_( this );
			__m_VCL_OnWindowDestroyedDispatch = new _EventHandler_( this );
			Remove_VCL_Child( __m_VCL_Graph );
			__m_VCL_Graph = new DSGraph( this, "Graph");
			// The base always receives Opened as true, whatever this call received.
			base._VCL_InitializeDefaults( FormInitSection, true);
		}

		public DSImageDisplay(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool pm_CreatedFromInternal) : base( root, FormInitSection, false)
		{
			// If initialization throws, the finally block disposes the half-built control through
			// the base class.
			bool success = false;
			try
			{
				// While m_InUpdate is raised, the last OpenVcl argument equals the design-mode
				// flag.
				m_InUpdate += 1;
				// This overload passes Opened as true, so OpenVcl is not called; FormInitSection
				// becomes whether a root was given.
				_VCL_InitializeDefaults( root != null, true);
				m_InUpdate -= 1;
				success = true;
			}
			finally
			{
				if( ! success )
					base.Dispose( true );
			}
		}

		public DSImageDisplay(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false)
		{
			bool success = false;
			try
			{
				m_InUpdate += 1;
				_VCL_InitializeDefaults( root != null, false);
				m_InUpdate -= 1;
				success = true;
			}
			finally
			{
				if( ! success )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// This constructor and the two below leave m_InUpdate untouched.
		/// </summary>
		public DSImageDisplay([MarshalAs(UnmanagedType.U1)] bool FormInitSection) : base(FormInitSection)
		{
			bool success = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false);
				success = true;
			}
			finally
			{
				if( ! success )
					base.Dispose( true );
			}
		}

		public DSImageDisplay(System.ComponentModel.IContainer container) : base( container )
		{
			bool success = false;
			try
			{
				m_InUpdate += 1;
				_VCL_InitializeDefaults( container != null, false);
				m_InUpdate -= 1;
				success = true;
			}
			finally
			{
				if( ! success )
					base.Dispose( true );
			}
		}

		public DSImageDisplay(System.ComponentModel.IComponent root) : base( root  )
		{
			bool success = false;
			try
			{
				m_InUpdate += 1;
				_VCL_InitializeDefaults( root != null, false);
				m_InUpdate -= 1;
				success = true;
			}
			finally
			{
				if( ! success )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// NotUsed is ignored; like the internal overload, this one skips OpenVcl by passing Opened
		/// as true.
		/// </summary>
		public DSImageDisplay( int NotUsed ): base( 100 )
		{
			bool success = false;
			try
			{
				_VCL_InitializeDefaults( false, true);
				success = true;
			}
			finally
			{
				if( ! success )
					base.Dispose( true );
			}
		}

		public DSImageDisplay() : base( 100 )
		{
			bool success = false;
			try
			{
				_VCL_InitializeDefaults( false, false);
				success = true;
			}
			finally
			{
				if( ! success )
					base.Dispose( true );
			}
		}

		void _Destructor()
		{
			// Returns at once after disposal, so a repeated Dispose does not clear registrations
			// again.
			if( m_IsDisposed )
				return;

			try
			{
				if( __VCL_TMP_Storage__ != null )
				{
					if( __VCL_TMP_Storage__ is IDisposable )
						( __VCL_TMP_Storage__ as IDisposable ).Dispose();
				}

				// Native event registrations are cleared under the same names used when they were
				// added.
				__m_VCL_OnFullScreenLostDispatch.ClearReff(Get_Own_Handle(), "OnFullScreenLost");
				__m_VCL_OnWindowDestroyedDispatch.ClearReff(Get_Own_Handle(), "OnWindowDestroyed");


			}
			finally
			{
				// The Graph wrapper is disposed in a finally block so it is released even if
				// clearing storage or registrations throws.
				if( __m_VCL_Graph != null )
					__m_VCL_Graph.Dispose();

			}

		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool Disposing)
		{
			// Managed cleanup runs only for explicit disposal; the base class is disposed in a
			// finally block so it runs even if _Destructor throws.
			if( Disposing )
			{
				try
				{
					_Destructor();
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
