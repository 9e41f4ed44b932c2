/*
 * Wraps a native logger component as a designer-visible .NET component, together with adapter
 * classes that carry native event callbacks to managed delegates. Each adapter stores one managed
 * delegate, registers itself under a native handle and event name, and, when its Delegate override
 * runs, builds the matching event arguments and invokes the stored delegate with the owner as
 * sender. DSVideoLogger owns a text input sink pin and three child objects (graph, video
 * compression, audio compression), all created in _VCL_InitializeDefaults after the native library
 * is loaded and, unless told otherwise, the native instance is opened. Constructors raise
 * m_InUpdate around initialization and dispose the base if it throws. Dispose unregisters the pin,
 * disposes the children, then disposes the base.
 */
using System;
using System.Drawing;
using System.Drawing.Design;

using Vcl;
using System.ComponentModel;

namespace Ixvotix.VideoLab
{
using Ixvotix.SignalLab;
using Ixvotix.AudioLab;

namespace Native
{
namespace VLDSVideoPlayer
{
#region EVENTS
	// ---------------------------------------------------------

	public class _ProgressEvent_ : _ProgressEventBase_
	{
		/// <summary>
		/// Holds a single delegate: each AddReff replaces it rather than combining, so only the
		/// latest delegate passed in receives callbacks.
		/// </summary>
		protected ProgressEvent mCallBack;
		public _ProgressEvent_( object aOwner ) : base( aOwner )
		{
		}

		/// <summary>
		/// P1 is not used; P2, P3 and P4 go into ProgressEventArgs in that order. mCallBack is
		/// invoked directly, so a delegate must have been stored through AddReff first.
		/// </summary>
		public override void Delegate( int P1, long P2, long P3, long P4 )
		{
			ProgressEventArgs e = new ProgressEventArgs( P2, P3, P4 );

			mCallBack( mOwner, e );
		}

		/// <summary>
		/// The delegate is stored before AddReffInt registers the adapter, so the callback is
		/// already set when registration completes.
		/// </summary>
		public void AddReff( int aHandle, string aEventName, ProgressEvent aDelegate )
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		/// <summary>
		/// A null delegate clears the registration for this handle and event name, while a non-null
		/// one only swaps the stored callback and leaves the registration in place.
		/// </summary>
		public void RemoveReff( int aHandle, string aEventName, ProgressEvent aDelegate )
		{
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		/// <summary>
		/// For a non-null delegate, the registration is cleared and then added again with that
		/// delegate.
		/// </summary>
		public void CheckReff( int aHandle, string aEventName, ProgressEvent aDelegate )
		{
			if( aDelegate != null )
				if( aDelegate.GetInvocationList().GetLength( 0 ) != 0 )
				{
					ClearReff( aHandle, aEventName );
					AddReff( aHandle, aEventName, aDelegate );
				}
		}
	}
	// ---------------------------------------------------------

	public class _EventHandler_ : _EventHandlerBase_
	{
		protected EventHandler mCallBack;
		public _EventHandler_( object aOwner ) : base( aOwner )
		{
		}

		/// <summary>
		/// P1 is not used, and each call passes a fresh EventArgs.
		/// </summary>
		public override void Delegate( int P1 )
		{
			mCallBack( mOwner, new EventArgs() );
		}

		public void AddReff( int aHandle, string aEventName, EventHandler aDelegate )
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, EventHandler aDelegate )
		{
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		public void CheckReff( int aHandle, string aEventName, EventHandler aDelegate )
		{
			if( aDelegate != null )
				if( aDelegate.GetInvocationList().GetLength( 0 ) != 0 )
				{
					ClearReff( aHandle, aEventName );
					AddReff( aHandle, aEventName, aDelegate );
				}
		}
	}
	// ---------------------------------------------------------

	public class _TextCaptionEvent_ : _TextCaptionEventBase_
	{
		protected Ixvotix.SignalLab.TextCaptionEvent mCallBack;
		public _TextCaptionEvent_( object aOwner ) : base( aOwner )
		{
		}

		/// <summary>
		/// P1 is not used, and only the text in P2 reaches the handler.
		/// </summary>
		public override void Delegate( int P1, string P2 )
		{
			Ixvotix.SignalLab.TextCaptionEventArgs e = new Ixvotix.SignalLab.TextCaptionEventArgs( P2 );

			mCallBack( mOwner, e );
		}

		public void AddReff( int aHandle, string aEventName, Ixvotix.SignalLab.TextCaptionEvent aDelegate )
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, Ixvotix.SignalLab.TextCaptionEvent aDelegate )
		{
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		public void CheckReff( int aHandle, string aEventName, Ixvotix.SignalLab.TextCaptionEvent aDelegate )
		{
			if( aDelegate != null )
				if( aDelegate.GetInvocationList().GetLength( 0 ) != 0 )
				{
					ClearReff( aHandle, aEventName );
					AddReff( aHandle, aEventName, aDelegate );
				}
		}
	}
	// ---------------------------------------------------------
#endregion EVENTS
}
}

	[ToolboxItem(true)]
	[Designer(typeof(Ixvotix.Design.VideoLabBasic.LocalComponentDesigner))]
	[Description( "Records Video files using DirectShow." )]
	[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
	[ToolboxBitmap(typeof(DSVideoLogger))]
	public class DSVideoLogger : Ixvotix.VideoLab.BaseCommonLogger
	{
		/// <summary>
		/// Backing field for TextInputPin, created in _VCL_InitializeDefaults and replaced by the
		/// property setter.
		/// </summary>
		OpenWire.Proxy.SinkPin			__m_VCL_TextInputPin;
		public 
		override void VCL_PopulateFromStorage()
		{
			// The handle is obtained before the base class populates from storage.
			Get_Own_Handle();
			base.VCL_PopulateFromStorage();
		}

		[Category( "OpenWire" )]
		[Browsable(true)]
		[Description( "The Text Input Pin of the Logger." )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public OpenWire.Proxy.SinkPin TextInputPin
		{
			get { return __m_VCL_TextInputPin; }
			set
			{
				// The setter wraps value in a new SinkPin owned by this component instead of
				// storing value itself, then registers the new pin.
				__m_VCL_TextInputPin = new OpenWire.Proxy.SinkPin( this, "TextInputPin", value );
				OpenWire.Proxy.Pin.OWPinRegister( TextInputPin );
			}
		}

		public 
		override void _VCL_RegisterPins()
		{
			// The pin is registered before the base registers its own pins, and on unregistration
			// it is deleted before the base does the same.
			OpenWire.Proxy.Pin.OWPinRegister( TextInputPin );
			base._VCL_RegisterPins();
		}

		public 
		override void _VCL_UnRegisterPins()
		{
			OpenWire.Proxy.Pin.OWPinDeleted( TextInputPin );
			base._VCL_UnRegisterPins();
		}

		Ixvotix.AudioLab.DSGraph						__m_VCL_Graph;
		[Browsable(true)]
		[Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof( UITypeEditor ) )]
		[Description("The DirectShow Graph.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Ixvotix.AudioLab.DSGraph Graph
		{
			get { return __m_VCL_Graph; }
			set
			{
				// The current child is detached first, then a new DSGraph is built from value. The
				// two compression properties below follow the same pattern.
				Remove_VCL_Child( __m_VCL_Graph );
				__m_VCL_Graph = new Ixvotix.AudioLab.DSGraph( this, "Graph", value );
			}
		}

		DSVideoCompression						__m_VCL_VideoCompression;
		[Browsable(true)]
		[Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof( UITypeEditor ) )]
		[Description("Desired audio compression.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public DSVideoCompression VideoCompression
		{
			get { return __m_VCL_VideoCompression; }
			set
			{
				Remove_VCL_Child( __m_VCL_VideoCompression );
				__m_VCL_VideoCompression = new DSVideoCompression( this, "VideoCompression", value );
			}
		}

		Ixvotix.AudioLab.DSAudioCompression						__m_VCL_AudioCompression;
		[Browsable(true)]
		[Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof( UITypeEditor ) )]
		[Description("Desired audio compression.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Ixvotix.AudioLab.DSAudioCompression AudioCompression
		{
			get { return __m_VCL_AudioCompression; }
			set
			{
				Remove_VCL_Child( __m_VCL_AudioCompression );
				__m_VCL_AudioCompression = new Ixvotix.AudioLab.DSAudioCompression( this, "AudioCompression", value );
			}
		}

		public void Close()
		{
			// Forwards to the static native Close, using this component's handle.
			Ixvotix.VideoLab.Native.TVLDSVideoLogger.Close( Get_Own_Handle() );
		}

		public 
		override void VCL_DestroyIntStorge()
		{
            // Child storages are destroyed before the base storage.
            __m_VCL_Graph.VCL_DestroyIntStorge();
            __m_VCL_VideoCompression.VCL_DestroyIntStorge();
            __m_VCL_AudioCompression.VCL_DestroyIntStorge();
            base.VCL_DestroyIntStorge();
		}

		public 
		override void MakeVCLInstance( bool FromAddRange )
		{
			// Defaults are re-initialized only outside an update. When the call does not come from
			// AddRange, the internal storage is then destroyed.
			if( m_InUpdate == 0 )
			{
				_VCL_InitializeDefaults( false, false );
				if( !FromAddRange )
					VCL_DestroyIntStorge();
			}
		}
	
		protected 
		void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
		{
			// The native library is loaded before any open. Opened true skips OpenVcl, and its
			// last argument is true in design mode or when no update is in progress.
			Ixvotix.VideoLab.Native.TVLDSVideoLogger._LoagVCLLibrary_();
			if( !Opened )
				OpenVcl( "TVLDSVideoLogger", FormInitSection, m_FromDesignMode || ( m_InUpdate == 0 ) );
    
			__m_VCL_TextInputPin = new OpenWire.Proxy.SinkPin( this, "TextInputPin" );
			OpenWire.Proxy.Pin.OWPinRegister( TextInputPin );
			// Each old child is detached before its replacement is created, so a re-initialization
			// does not leave earlier children attached.
			Remove_VCL_Child( __m_VCL_Graph );
			__m_VCL_Graph = new Ixvotix.AudioLab.DSGraph( this, "Graph" );
			Remove_VCL_Child( __m_VCL_VideoCompression );
			__m_VCL_VideoCompression = new DSVideoCompression( this, "VideoCompression" );
			Remove_VCL_Child( __m_VCL_AudioCompression );
			__m_VCL_AudioCompression = new Ixvotix.AudioLab.DSAudioCompression( this, "AudioCompression" );
			// Passes Opened as true, because the open step has already been handled above.
			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		/// <summary>
		/// The dummy flag is not read. Opened is passed as true, so OpenVcl is skipped.
		/// </summary>
		public DSVideoLogger( System.ComponentModel.IComponent root, bool FormInitSection, bool dummy ) : base( root, FormInitSection, false )
		{
			try
			{
				// m_InUpdate is raised during initialization, so OpenVcl's last argument is false
				// unless in design mode. If initialization throws, the decrement is skipped, the
				// base is disposed, and the exception is rethrown.
				++m_InUpdate;
				_VCL_InitializeDefaults( ( root != null ), true );
				--m_InUpdate;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public DSVideoLogger( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
		{
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( ( root != null ), false );
				--m_InUpdate;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Unlike the root and container constructors, m_InUpdate is not raised, and
		/// FormInitSection is passed through unchanged.
		/// </summary>
		public DSVideoLogger( bool FormInitSection ) : base( FormInitSection )
		{
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public DSVideoLogger( System.ComponentModel.IContainer container ) : base( container )
		{
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( ( container != null ), false );
				--m_InUpdate;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public DSVideoLogger( System.ComponentModel.IComponent root ) : base( root )
		{
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( ( root != null ), false );
				--m_InUpdate;
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		/// <summary>
		/// Uses the base(100) constructor and passes Opened as true, so the native instance is not
		/// opened here.
		/// </summary>
		public DSVideoLogger( int dummy ) : base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, true );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		public DSVideoLogger() : base( 100 )
		{
			try
			{
				_VCL_InitializeDefaults( false, false );
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

		protected 
		override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if( !m_IsDisposed )
					{
						#region Free Reffered Pins
						// The pin is unregistered before it is disposed, and the children are
						// disposed only on the first disposal, guarded by m_IsDisposed.
						OpenWire.Proxy.Pin.OWPinDeleted( TextInputPin );
#endregion Free Reffered Pins
						if( __m_VCL_TextInputPin != null )
							__m_VCL_TextInputPin.Dispose();
						if( __m_VCL_Graph != null )
							__m_VCL_Graph.Dispose();
						if( __m_VCL_VideoCompression != null )
							__m_VCL_VideoCompression.Dispose();
						if( __m_VCL_AudioCompression != null )
							__m_VCL_AudioCompression.Dispose();
					}
				}
				finally
				{
					// The finally block makes base disposal run even if disposing a child throws.
					base.Dispose( true );
				}
			}
			else
				base.Dispose( false );
		}
	}
}
