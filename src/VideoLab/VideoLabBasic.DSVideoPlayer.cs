/*
 * Wraps a native player object, reached through the handle from Get_Own_Handle, as a .NET
 * component: its settings become properties, its notifications become events, and it also exposes
 * eight OpenWire pins and five child objects (two previews, a graph, aspect ratio and
 * interlacing). While there is no handle, settable properties are held in a private temporary
 * storage object. VCL_PopulateStorage fills that storage from the live object, and
 * VCL_PopulateFromStorage writes it back once a handle exists and re-attaches the event
 * dispatchers. Every constructor runs _VCL_InitializeDefaults, which loads the native library, may
 * open the native instance, and builds the dispatchers, pins and children. Dispose tears these
 * down through DisposeMe before the base class is disposed.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Vcl;
using Vcl.Draw;


using Ixvotix.SignalLab;
using Ixvotix.VideoLab.Native;
using OpenWire;

using Ixvotix.AudioLab;

namespace Ixvotix.VideoLab
{
[ Designer( typeof( Ixvotix.Design.VideoLabBasic.LocalComponentDesigner ) )]
	[ ToolboxItem( true ) ]
	[ ToolboxBitmapAttribute( typeof( DSVideoPlayer ))]
	[ TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
	[ Description( "Plays Video files using DirectShow." )]

public class DSVideoPlayer : Vcl.VclComponent
{
	/// <summary>
	/// True only while the temporary storage object exists, which is while settable property values
	/// are held on the managed side instead of in the native object.
	/// </summary>
	public override bool Get_Has_Storage()
	{
		bool Result =( __VCL_TMP_Storage__ != null ) ;
		return Result;
	}
	
	/// <summary>
	/// Snapshots the current property values into a new storage object. If storage already exists
	/// it is kept as is, so values set earlier are not overwritten by a second call.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			VCL_TMP_STORAGEType TMP = new VCL_TMP_STORAGEType();
			
			// With no handle the storage is created with no field assigned. The getters below
			// still read the native object, because __VCL_TMP_Storage__ stays null until TMP is
			// stored after this block. Assigning it first would make each getter read the empty
			// storage instead.
			if( Get_Own_Handle() != 0 )
			{
				TMP.Enabled.Set( Enabled );
				TMP.Paused.Set( Paused );
				TMP.ClockSource.Set( ClockSource );
				TMP.PumpPriority.Set( PumpPriority );
				TMP.Loop.Set( Loop );
				TMP.FileName.Set( FileName );
				TMP.RestartOnNewFile.Set( RestartOnNewFile );
				TMP.CurrentTime.Set( CurrentTime );
				TMP.CurrentFrame.Set( CurrentFrame );
			}

			__VCL_TMP_Storage__ = TMP;
		}
		
		// The base class populates its own storage after this class has taken its snapshot.
		base.VCL_PopulateStorage( InvalidateHandle );
		
	}

	/// <summary>
	/// Pushes held values into the native object once a handle exists. With a zero handle nothing
	/// here runs and the storage stays in place for a later call.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			// The aspect-ratio and interlacing wrappers are rebuilt against the sub-objects the
			// native player reports for the current handle. The old wrapper is first detached as a
			// child and then passed to the new one.
			Remove_VCL_Child( __m_VCL_AspectRatio );
			__m_VCL_AspectRatio = new Ixvotix.VideoLab.BasicAspectRatio( this, Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetAspectRatio( Get_Own_Handle() ), __m_VCL_AspectRatio );
			
			Remove_VCL_Child( __m_VCL_Interlacing );
			__m_VCL_Interlacing = new Ixvotix.VideoLab.DSVideoInterlacing( this, Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetInterlacing( Get_Own_Handle() ), __m_VCL_Interlacing );
			if( __VCL_TMP_Storage__ != null )
			{
				VCL_TMP_STORAGEType TMP = __VCL_TMP_Storage__;
				// Storage is cleared before the setters run, so each setter finds no storage and
				// writes to the native object. If the order were reversed, every value would be
				// stored back into TMP and never reach the native side.
				__VCL_TMP_Storage__ = null;
				
				// Only fields marked as assigned are applied, so properties never set keep the
				// native object's own values. Values reach the native object in this sequence,
				// with FileName before CurrentTime and CurrentFrame.
				if( TMP.Enabled.IsAssigned() )
					Enabled = TMP.Enabled.Get();
					
				if( TMP.Paused.IsAssigned() )
					Paused = TMP.Paused.Get();
					
				if( TMP.ClockSource.IsAssigned() )
					ClockSource = TMP.ClockSource.Get();
					
				if( TMP.PumpPriority.IsAssigned() )
					PumpPriority = TMP.PumpPriority.Get();
					
				if( TMP.Loop.IsAssigned() )
					Loop = TMP.Loop.Get();
					
				if( TMP.FileName.IsAssigned() )
					FileName = TMP.FileName.Get();
					
				if( TMP.RestartOnNewFile.IsAssigned() )
					RestartOnNewFile = TMP.RestartOnNewFile.Get();
					
				if( TMP.CurrentTime.IsAssigned() )
					CurrentTime = TMP.CurrentTime.Get();
					
				if( TMP.CurrentFrame.IsAssigned() )
					CurrentFrame = TMP.CurrentFrame.Get();
					
				if( TMP is IDisposable )
				    (TMP as IDisposable).Dispose();
			}
			
			// Each dispatcher is checked against the current handle, using the native event name
			// and the managed delegate chain. That chain may have gained or lost handlers while
			// the storage was in use.
			__m_VCL_OnProgressDispatch.CheckReff( Get_Own_Handle(), "OnProgress", __m_VCL_OnProgress );
			__m_VCL_OnStopDispatch.CheckReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
			__m_VCL_OnResetDispatch.CheckReff( Get_Own_Handle(), "OnReset", __m_VCL_OnReset );
			__m_VCL_OnCaptionTextDispatch.CheckReff( Get_Own_Handle(), "OnCaptionText", __m_VCL_OnCaptionText );
		}

		// The base class restores its own state after this class has finished.
		base.VCL_PopulateFromStorage();
		
	}

	#region Events
	
/// <summary>
/// Handlers are combined into __m_VCL_OnProgress, and the whole chain is handed to the native side
/// through __m_VCL_OnProgressDispatch.
/// </summary>
[ Description( "Player progress notification event." )]
	public event Ixvotix.VideoLab.ProgressEvent Progress
	{
		add
		{
			// Delegate.Combine returns a new chain. The dispatcher then receives that full chain,
			// not just the added handler, together with the native event name.
			__m_VCL_OnProgress = (Ixvotix.VideoLab.ProgressEvent)System.Delegate.Combine(__m_VCL_OnProgress, value);
			__m_VCL_OnProgressDispatch.AddReff( Get_Own_Handle(), "OnProgress", __m_VCL_OnProgress );
		}
		remove
		{
			// Delegate.Remove returns null once the last handler is gone, so the dispatcher can
			// then receive a null chain.
			__m_VCL_OnProgress = (Ixvotix.VideoLab.ProgressEvent)System.Delegate.Remove(__m_VCL_OnProgress, value);
			__m_VCL_OnProgressDispatch.RemoveReff( Get_Own_Handle(), "OnProgress", __m_VCL_OnProgress );
		}
	}
	
	/// <summary>
	/// Same pattern as Progress, using the native event name "OnStop".
	/// </summary>
	[ Description( "Occurs when the playback stops." )]
	public event System.EventHandler Stopped
	{
		add
		{
			__m_VCL_OnStop = (System.EventHandler)System.Delegate.Combine(__m_VCL_OnStop, value);
			__m_VCL_OnStopDispatch.AddReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
		}
		remove
		{
			__m_VCL_OnStop = (System.EventHandler)System.Delegate.Remove(__m_VCL_OnStop, value);
			__m_VCL_OnStopDispatch.RemoveReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
		}
	}
	
	/// <summary>
	/// Same pattern as Progress, using the native event name "OnReset".
	/// </summary>
	[ Description( "Occurs when the playback reaches the end of the video in Loop pmode." )]
	public event System.EventHandler Reset
	{
		add
		{
			__m_VCL_OnReset = (System.EventHandler)System.Delegate.Combine(__m_VCL_OnReset, value);
			__m_VCL_OnResetDispatch.AddReff( Get_Own_Handle(), "OnReset", __m_VCL_OnReset );
		}
		remove
		{
			__m_VCL_OnReset = (System.EventHandler)System.Delegate.Remove(__m_VCL_OnReset, value);
			__m_VCL_OnResetDispatch.RemoveReff( Get_Own_Handle(), "OnReset", __m_VCL_OnReset );
		}
	}
	
	/// <summary>
	/// Same pattern as Progress, using the native event name "OnCaptionText" and a TextCaptionEvent
	/// chain.
	/// </summary>
	[ Description( "Occurs every time a closed caption text is extracted from the video." )]
	public event Ixvotix.SignalLab.TextCaptionEvent CaptionText
	{
		add
		{
			__m_VCL_OnCaptionText = (Ixvotix.SignalLab.TextCaptionEvent)System.Delegate.Combine(__m_VCL_OnCaptionText, value);
			__m_VCL_OnCaptionTextDispatch.AddReff( Get_Own_Handle(), "OnCaptionText", __m_VCL_OnCaptionText );
		}
		remove
		{
			__m_VCL_OnCaptionText = (Ixvotix.SignalLab.TextCaptionEvent)System.Delegate.Remove(__m_VCL_OnCaptionText, value);
			__m_VCL_OnCaptionTextDispatch.RemoveReff( Get_Own_Handle(), "OnCaptionText", __m_VCL_OnCaptionText );
		}
	}
	
	#endregion

	/*! \name Private Members
	/*! \{ */
	
	private OpenWire.Proxy.SourcePin __m_VCL_OutputPin = null;
	
/// <summary>
/// Every pin field is created and registered in _VCL_InitializeDefaults. Each one is replaced by
/// its property setter, unregistered in _VCL_UnRegisterPins and DisposeMe, and disposed in
/// DisposeMe.
/// </summary>
private OpenWire.Proxy.SourcePin __m_VCL_AudioOutputPin = null;
	
private OpenWire.Proxy.SourcePin __m_VCL_TextOutputPin = null;
	
private OpenWire.Proxy.StatePin __m_VCL_EnablePin = null;
	
private OpenWire.Proxy.SinkPin __m_VCL_FileNamePin = null;
	
private OpenWire.Proxy.StatePin __m_VCL_ProgressPin = null;
	
private OpenWire.Proxy.StatePin __m_VCL_PausePin = null;
	
private OpenWire.Proxy.SinkPin __m_VCL_ClockPin = null;
	
/// <summary>
/// The managed handler chain for Progress. The paired dispatcher below links it to the native
/// event, and the add and remove accessors keep the two in step.
/// </summary>
private Ixvotix.VideoLab.ProgressEvent __m_VCL_OnProgress = null;
	
/// <summary>
/// Created in _VCL_InitializeDefaults. Its ClearReff call in DisposeMe detaches the native event
/// from the handle.
/// </summary>
private Ixvotix.VideoLab.Native.VLDSVideoPlayer._ProgressEvent_ __m_VCL_OnProgressDispatch;
	
private System.EventHandler __m_VCL_OnStop = null;

private Ixvotix.VideoLab.Native.VLDSVideoPlayer._EventHandler_ __m_VCL_OnStopDispatch;
	
private System.EventHandler __m_VCL_OnReset = null;

private Ixvotix.VideoLab.Native.VLDSVideoPlayer._EventHandler_ __m_VCL_OnResetDispatch;
	
private Ixvotix.SignalLab.TextCaptionEvent __m_VCL_OnCaptionText = null;

private Ixvotix.VideoLab.Native.VLDSVideoPlayer._TextCaptionEvent_ __m_VCL_OnCaptionTextDispatch;
	/// <summary>
	/// Holds one slot per settable property while there is no handle. Each slot records a value and
	/// whether it was set, and is read with IsAssigned and Get.
	/// </summary>
	class VCL_TMP_STORAGEType
	{
		public Vcl.VclTmpStorage<bool>	Enabled;
		public Vcl.VclTmpStorage<bool>	Paused;
		public Vcl.VclTmpStorage<Ixvotix.SignalLab.ClockSource>	ClockSource;
		public Vcl.VclTmpStorage<int>	PumpPriority;
		public Vcl.VclTmpStorage<bool>	Loop;
		public Vcl.VclTmpStorage<string>	FileName;
		public Vcl.VclTmpStorage<bool>	RestartOnNewFile;
		public Vcl.VclTmpStorage<long>	CurrentTime;
		public Vcl.VclTmpStorage<long>	CurrentFrame;
	}
	/// <summary>
	/// Non-null only from storage creation until VCL_PopulateFromStorage or VCL_DestroyIntStorge
	/// clears it. While it is non-null, every settable property getter reads from it before
	/// checking the handle. A slot that was never set therefore returns whatever Get yields for it,
	/// not the property's hard-coded default.
	/// </summary>
	private VCL_TMP_STORAGEType __VCL_TMP_Storage__ = null;

	/// <summary>
	/// The child objects are created in _VCL_InitializeDefaults with this player as owner. They are
	/// detached with Remove_VCL_Child before being replaced, and disposed in DisposeMe.
	/// </summary>
	private Ixvotix.VideoLab.DSVideoPreview __m_VCL_VideoPreview = null;
	private Ixvotix.VideoLab.DSAudioPreview __m_VCL_AudioPreview = null;
	private Ixvotix.AudioLab.DSGraph __m_VCL_Graph = null;
	private Ixvotix.VideoLab.BasicAspectRatio __m_VCL_AspectRatio = null;
	private Ixvotix.VideoLab.DSVideoInterlacing __m_VCL_Interlacing = null;
	/*! \} */

	/*! \name Public Members
	/*! \{ */

	[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[ Browsable(true)]
	[ Category("OpenWire")]
	[ Description( "The Video Output Pin of the player." )]
public OpenWire.Proxy.SourcePin OutputPin
	{
		get
		{
			return __m_VCL_OutputPin;
		}
		// The assigned pin is not stored directly. It is wrapped in a new SourcePin owned by this
		// component under the same name, and that new pin is then registered.
		set
		{
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
		}
	}

	[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[ Browsable(true)]
	[ Category("OpenWire")]
	[ Description( "The Audio Output Pin of the player." )]
public OpenWire.Proxy.SourcePin AudioOutputPin
	{
		get
		{
			return __m_VCL_AudioOutputPin;
		}
		// Same wrapping as OutputPin, under the name "AudioOutputPin".
		set
		{
			__m_VCL_AudioOutputPin = new OpenWire.Proxy.SourcePin( this, "AudioOutputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );
		}
	}

	[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[ Browsable(true)]
	[ Category("OpenWire")]
	[ Description( "The Text Output Pin of the player." )]
public OpenWire.Proxy.SourcePin TextOutputPin
	{
		get
		{
			return __m_VCL_TextOutputPin;
		}
		set
		{
			__m_VCL_TextOutputPin = new OpenWire.Proxy.SourcePin( this, "TextOutputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( TextOutputPin );
		}
	}

	[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[ Browsable(true)]
	[ Category("OpenWire")]
	[ Description( "The enable pin of the component." )]
public OpenWire.Proxy.StatePin EnablePin
	{
		get
		{
			return __m_VCL_EnablePin;
		}
		// State pins are wrapped the same way as source pins, but with a StatePin.
		set
		{
			__m_VCL_EnablePin = new OpenWire.Proxy.StatePin( this, "EnablePin", value );
			OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
		}
	}

	[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[ Browsable(true)]
	[ Category("OpenWire")]
	[ Description( "The File Name pin of the Player." )]
public OpenWire.Proxy.SinkPin FileNamePin
	{
		get
		{
			return __m_VCL_FileNamePin;
		}
		// Sink pins are wrapped the same way, but with a SinkPin.
		set
		{
			__m_VCL_FileNamePin = new OpenWire.Proxy.SinkPin( this, "FileNamePin", value );
			OpenWire.Proxy.Pin.OWPinRegister( FileNamePin );
		}
	}

	[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[ Browsable(true)]
	[ Category("OpenWire")]
	[ Description( "The Play Progress Pin of the player." )]
public OpenWire.Proxy.StatePin ProgressPin
	{
		get
		{
			return __m_VCL_ProgressPin;
		}
		set
		{
			__m_VCL_ProgressPin = new OpenWire.Proxy.StatePin( this, "ProgressPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( ProgressPin );
		}
	}

	[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[ Browsable(true)]
	[ Category("OpenWire")]
	[ Description( "The Pause Pin of the Player." )]
public OpenWire.Proxy.StatePin PausePin
	{
		get
		{
			return __m_VCL_PausePin;
		}
		set
		{
			__m_VCL_PausePin = new OpenWire.Proxy.StatePin( this, "PausePin", value );
			OpenWire.Proxy.Pin.OWPinRegister( PausePin );
		}
	}

	[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[ Browsable(true)]
	[ Category("OpenWire")]
	[ Description( "The external clock pin for the player." )]
public OpenWire.Proxy.SinkPin ClockPin
	{
		get
		{
			return __m_VCL_ClockPin;
		}
		set
		{
			__m_VCL_ClockPin = new OpenWire.Proxy.SinkPin( this, "ClockPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( ClockPin );
		}
	}
	
/// <summary>
/// The third argument is ignored and the base always receives false. Because Opened is passed as
/// true, OpenVcl is skipped, so this constructor never opens a native instance itself.
/// </summary>
public DSVideoPlayer(System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002) : base(root, FormInitSection, false)
	{
		bool _Done = false;
		
		try
		{
			// Raising m_InUpdate during initialisation makes MakeVCLInstance return early if it is
			// reached. It also leaves OpenVcl's last argument depending only on m_FromDesignMode
			// whenever m_InUpdate was 0 beforehand.
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, true );
			m_InUpdate --;
			
			_Done = true;
		}
		finally
		{
			// If initialisation throws, only base.Dispose runs, not this class's Dispose. This
			// keeps DisposeMe from running over fields that were never built, and the exception
			// still propagates.
			if( ! _Done )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// Same as the three-argument form, except that Opened is false, so _VCL_InitializeDefaults
	/// opens the native instance through OpenVcl.
	/// </summary>
	public DSVideoPlayer(System.ComponentModel.IComponent root , bool FormInitSection ) : base ( root, FormInitSection, false )
	{
		bool _Done = false;
		
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
			
			_Done = true;
		}
		finally
		{
			if( ! _Done )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// FormInitSection is passed straight through, and m_InUpdate is not raised. OpenVcl's last
	/// argument is therefore true whenever m_InUpdate is already 0.
	/// </summary>
	public DSVideoPlayer( bool FormInitSection ) : base( FormInitSection )
	{
		bool _Done = false;
		
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
			_Done = true;
		}
		finally
		{
			if( ! _Done )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// A non-null container counts as FormInitSection for initialisation.
	/// </summary>
	public  DSVideoPlayer( System.ComponentModel.IContainer container ) : base( container )
	{
		bool _Done = false;
		
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate --;
			
			_Done = true;
		}
		finally
		{
			if( ! _Done )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// A non-null root counts as FormInitSection for initialisation.
	/// </summary>
	public  DSVideoPlayer( System.ComponentModel.IComponent root ) : base( root )
	{
		bool _Done = false;
		
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
			
			_Done = true;
		}
		finally
		{
			if( ! _Done )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// The tag value is not used. The base receives 100, and Opened is true, so no native instance
	/// is opened here.
	/// </summary>
	public  DSVideoPlayer( int tag ) : base( 100 )
	{
		bool _Done = false;
		
		try
		{
			_VCL_InitializeDefaults( false, true );
			_Done = true;
		}
		finally
		{
			if( ! _Done )
				base.Dispose( true );
		}
	}
	
	/// <summary>
	/// The base receives 100, and Opened is false, so this constructor opens a native instance with
	/// FormInitSection false.
	/// </summary>
	public  DSVideoPlayer() : base( 100 )
	{
		bool _Done = false;
		
		try
		{
			_VCL_InitializeDefaults( false, false );
			_Done = true;
		}
		finally
		{
			if( ! _Done )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Builds all managed-side state in a fixed order: native library, optional native open,
	/// dispatchers, pins, then children. It is called by every constructor and again by
	/// MakeVCLInstance, so every child is detached with Remove_VCL_Child before it is replaced. On
	/// the first call those fields are still null.
	/// </summary>
	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		// Loaded first because every later step, and each native getter, goes through the native
		// library.
		Native.TVLDSVideoPlayer._LoagVCLLibrary_();

		// With Opened true the native instance is taken as already created, and OpenVcl is
		// skipped.
		if( ! Opened )
			base.OpenVcl( "TVLDSVideoPlayer", FormInitSection, ( m_FromDesignMode || (m_InUpdate == 0)));

		// Dispatchers must exist before any event accessor or VCL_PopulateFromStorage calls
		// AddReff, RemoveReff or CheckReff on them.
		__m_VCL_OnProgressDispatch = new Ixvotix.VideoLab.Native.VLDSVideoPlayer._ProgressEvent_(this);
		__m_VCL_OnStopDispatch = new Ixvotix.VideoLab.Native.VLDSVideoPlayer._EventHandler_(this);
		__m_VCL_OnResetDispatch = new Ixvotix.VideoLab.Native.VLDSVideoPlayer._EventHandler_(this);
		__m_VCL_OnCaptionTextDispatch = new Ixvotix.VideoLab.Native.VLDSVideoPlayer._TextCaptionEvent_(this);
		// Each pin is registered immediately after it is created. On a repeat call this replaces
		// the pin created by the previous call.
		__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin");
		OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
		__m_VCL_AudioOutputPin = new OpenWire.Proxy.SourcePin( this, "AudioOutputPin");
		OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );
		__m_VCL_TextOutputPin = new OpenWire.Proxy.SourcePin( this, "TextOutputPin");
		OpenWire.Proxy.Pin.OWPinRegister( TextOutputPin );
		__m_VCL_EnablePin = new OpenWire.Proxy.StatePin( this, "EnablePin");
		OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
		__m_VCL_FileNamePin = new OpenWire.Proxy.SinkPin( this, "FileNamePin");
		OpenWire.Proxy.Pin.OWPinRegister( FileNamePin );
		__m_VCL_ProgressPin = new OpenWire.Proxy.StatePin( this, "ProgressPin");
		OpenWire.Proxy.Pin.OWPinRegister( ProgressPin );
		__m_VCL_PausePin = new OpenWire.Proxy.StatePin( this, "PausePin");
		OpenWire.Proxy.Pin.OWPinRegister( PausePin );
		__m_VCL_ClockPin = new OpenWire.Proxy.SinkPin( this, "ClockPin");
		OpenWire.Proxy.Pin.OWPinRegister( ClockPin );
		// The new preview takes over the old one's dock, which only the wrapper holds, and the old
		// one leaves the dock's links.
		__m_VCL_VideoPreview?.PreviewDock?._RemoveCompLink( __m_VCL_VideoPreview );
		Remove_VCL_Child( __m_VCL_VideoPreview );
			__m_VCL_VideoPreview = new Ixvotix.VideoLab.DSVideoPreview( this, "VideoPreview", __m_VCL_VideoPreview );
		Remove_VCL_Child( __m_VCL_AudioPreview );
			__m_VCL_AudioPreview = new Ixvotix.VideoLab.DSAudioPreview( this, "AudioPreview");
		Remove_VCL_Child( __m_VCL_Graph );
			__m_VCL_Graph = new Ixvotix.AudioLab.DSGraph( this, "Graph");
		Remove_VCL_Child( __m_VCL_AspectRatio );
		// Without a handle the wrapper is built with 0 instead of a native sub-object.
		// VCL_PopulateFromStorage rebuilds it later from the real handle.
		if( Get_Own_Handle() != 0 )
			__m_VCL_AspectRatio = new Ixvotix.VideoLab.BasicAspectRatio( this, Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetAspectRatio( Get_Own_Handle() ));
		else
			__m_VCL_AspectRatio = new Ixvotix.VideoLab.BasicAspectRatio( this, 0 );
		Remove_VCL_Child( __m_VCL_Interlacing );
		if( Get_Own_Handle() != 0 )
			__m_VCL_Interlacing = new Ixvotix.VideoLab.DSVideoInterlacing( this, Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetInterlacing( Get_Own_Handle() ));
		else
			__m_VCL_Interlacing = new Ixvotix.VideoLab.DSVideoInterlacing( this, 0 );

		// The base is always told the instance is opened, since any opening has already been done
		// above.
		base._VCL_InitializeDefaults( FormInitSection, true );

	}
	
	/// <summary>
	/// Registers all eight pins, then lets the base register its own pins.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( TextOutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
		OpenWire.Proxy.Pin.OWPinRegister( FileNamePin );
		OpenWire.Proxy.Pin.OWPinRegister( ProgressPin );
		OpenWire.Proxy.Pin.OWPinRegister( PausePin );
		OpenWire.Proxy.Pin.OWPinRegister( ClockPin );
		base._VCL_RegisterPins();

	}
	
	/// <summary>
	/// Unregisters the same eight pins, in the same order, before the base unregisters its own.
	/// </summary>
	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioOutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( TextOutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
		OpenWire.Proxy.Pin.OWPinDeleted( FileNamePin );
		OpenWire.Proxy.Pin.OWPinDeleted( ProgressPin );
		OpenWire.Proxy.Pin.OWPinDeleted( PausePin );
		OpenWire.Proxy.Pin.OWPinDeleted( ClockPin );
		base._VCL_UnRegisterPins();

	}
	
	/// <summary>
	/// Discards any held property values without applying them to the native object, then does the
	/// same for each child before the base. The children are dereferenced without null checks, so
	/// this relies on _VCL_InitializeDefaults having run.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{

		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is IDisposable )
				(__VCL_TMP_Storage__ as IDisposable).Dispose();

			__VCL_TMP_Storage__ = null;
		}
		__m_VCL_VideoPreview.VCL_DestroyIntStorge();
		__m_VCL_AudioPreview.VCL_DestroyIntStorge();
		__m_VCL_Graph.VCL_DestroyIntStorge();
		__m_VCL_AspectRatio.VCL_DestroyIntStorge();
		__m_VCL_Interlacing.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();

	}

	/// <summary>
	/// Does nothing while a constructor has m_InUpdate raised. Otherwise it reruns initialisation
	/// with Opened false, which opens a native instance. When not called from AddRange, it then
	/// discards held storage, so values held before the call are dropped rather than applied.
	/// </summary>
	public override void MakeVCLInstance( bool FromAddRange )
	{
		if( m_InUpdate != 0 )
			return;
		
		_VCL_InitializeDefaults( false, false );
		if( ! FromAddRange )
			VCL_DestroyIntStorge();
	
	}
	
	/// <summary>
	/// Returns at once when m_IsDisposed is already set. Otherwise it releases everything in order:
	/// pins are unregistered first, then native event links are cleared, then pins are disposed,
	/// and last the five children are disposed.
	/// </summary>
	private void DisposeMe()
	{
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is IDisposable )
				(__VCL_TMP_Storage__ as IDisposable).Dispose();
		}

		OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioOutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( TextOutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
		OpenWire.Proxy.Pin.OWPinDeleted( FileNamePin );
		OpenWire.Proxy.Pin.OWPinDeleted( ProgressPin );
		OpenWire.Proxy.Pin.OWPinDeleted( PausePin );
		OpenWire.Proxy.Pin.OWPinDeleted( ClockPin );
		// ClearReff takes the current handle and the native event name, so this must run before
		// the base class disposes and gives up the handle.
		__m_VCL_OnProgressDispatch.ClearReff( Get_Own_Handle(), "OnProgress" );
		__m_VCL_OnStopDispatch.ClearReff( Get_Own_Handle(), "OnStop" );
		__m_VCL_OnResetDispatch.ClearReff( Get_Own_Handle(), "OnReset" );
		__m_VCL_OnCaptionTextDispatch.ClearReff( Get_Own_Handle(), "OnCaptionText" );
		// Each pin is disposed through its IDisposable interface only if it exists.
		if( __m_VCL_OutputPin != null )
		    ( __m_VCL_OutputPin as IDisposable).Dispose();
		
		if( __m_VCL_AudioOutputPin != null )
		    ( __m_VCL_AudioOutputPin as IDisposable).Dispose();
		
		if( __m_VCL_TextOutputPin != null )
		    ( __m_VCL_TextOutputPin as IDisposable).Dispose();
		
		if( __m_VCL_EnablePin != null )
		    ( __m_VCL_EnablePin as IDisposable).Dispose();
		
		if( __m_VCL_FileNamePin != null )
		    ( __m_VCL_FileNamePin as IDisposable).Dispose();
		
		if( __m_VCL_ProgressPin != null )
		    ( __m_VCL_ProgressPin as IDisposable).Dispose();
		
		if( __m_VCL_PausePin != null )
		    ( __m_VCL_PausePin as IDisposable).Dispose();
		
		if( __m_VCL_ClockPin != null )
		    ( __m_VCL_ClockPin as IDisposable).Dispose();
		
		if( __m_VCL_VideoPreview != null )
		    __m_VCL_VideoPreview.Dispose();
		
		if( __m_VCL_AudioPreview != null )
		    __m_VCL_AudioPreview.Dispose();
		
		if( __m_VCL_Graph != null )
		    __m_VCL_Graph.Dispose();
		
		if( __m_VCL_AspectRatio != null )
		    __m_VCL_AspectRatio.Dispose();
		
		if( __m_VCL_Interlacing != null )
		    __m_VCL_Interlacing.Dispose();
	}
	

	/// <summary>
	/// On the finalizer path (disposing false) DisposeMe is skipped, because it touches other
	/// managed objects. Only the base cleanup runs in that case.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( !disposing )
		{
			base.Dispose( false );
			return;
		}

		// The finally block ensures the base is disposed even if DisposeMe throws part way
		// through.
		try
		{
			DisposeMe();
		}
		finally
		{
		  	base.Dispose( true );
		}
	}

	#region Properties

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible ) ]
	[ Browsable ( true ) ]
	[ Description ( "Controls the video preview." ),
	  Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	public Ixvotix.VideoLab.DSVideoPreview VideoPreview
	{
		get
		{
			return __m_VCL_VideoPreview;
		}
		// As with the pins, the assigned preview is wrapped in a new DSVideoPreview owned by this
		// player, after the current one is detached.
		set
		{
			Remove_VCL_Child( __m_VCL_VideoPreview );
			__m_VCL_VideoPreview = new Ixvotix.VideoLab.DSVideoPreview( this, "VideoPreview", value );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible ) ]
	[ Browsable ( true ) ]
	[ Description ( "Enables Audio Preview." ),
	  Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	public Ixvotix.VideoLab.DSAudioPreview AudioPreview
	{
		get
		{
			return __m_VCL_AudioPreview;
		}
		// The assigned value is wrapped in a new DSAudioPreview owned by this player, after the
		// current one is detached.
		set
		{
			Remove_VCL_Child( __m_VCL_AudioPreview );
			__m_VCL_AudioPreview = new Ixvotix.VideoLab.DSAudioPreview( this, "AudioPreview", value );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible ) ]
	[ Browsable ( true ) ]
	[ Description ( "The DirectShow Graph." ),
	  Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	public Ixvotix.AudioLab.DSGraph Graph
	{
		get
		{
			return __m_VCL_Graph;
		}
		// The assigned graph is wrapped in a new DSGraph owned by this player, after the current
		// one is detached.
		set
		{
			Remove_VCL_Child( __m_VCL_Graph );
			__m_VCL_Graph = new Ixvotix.AudioLab.DSGraph( this, "Graph", value );
		}
	}

	/// <summary>
	/// Read-only. The wrapper is replaced in _VCL_InitializeDefaults and in
	/// VCL_PopulateFromStorage, so callers should not cache it across a handle change.
	/// </summary>
	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "Returns information about the video aspect ratio." ) ]
	public Ixvotix.VideoLab.BasicAspectRatio AspectRatio
	{
		get
		{
			return __m_VCL_AspectRatio;
		}
	}

	/// <summary>
	/// Read-only. It is replaced at the same points as AspectRatio.
	/// </summary>
	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "Returns information about the video interlacing." ) ]
	public Ixvotix.VideoLab.DSVideoInterlacing Interlacing
	{
		get
		{
			return __m_VCL_Interlacing;
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible ) ]
	[ Browsable ( true ) ]
	[ Description ( "Enables/Disables the player." ),
	  DefaultValue( true ),
	  Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	public bool Enabled
	{
		// Three-step lookup: held storage first, then the native integer property, then the
		// default true when there is neither storage nor a handle. Any non-zero native value reads
		// as true.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Enabled.Get();

			if( Get_Own_Handle() != 0 )
				return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0 );

			return true;
		}
		// With no handle, storage is created on first write so the value is kept. For example,
		// setting false before a handle exists assigns the Enabled slot, and
		// VCL_PopulateFromStorage later writes 0 to the native object. With a handle and no
		// storage, the value goes straight to the native object as 1 or 0.
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new VCL_TMP_STORAGEType();
				
			if( __VCL_TMP_Storage__ != null )
				 __VCL_TMP_Storage__.Enabled.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible ) ]
	[ Browsable ( true ) ]
	[ Description ( "Pauses or resumes the playback." ),
	  DefaultValue( false ),
	  Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	public bool Paused
	{
		// Same lookup as Enabled, with the default false.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Paused.Get();

			if( Get_Own_Handle() != 0 )
				return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Paused" ) != 0 );

			return false;
		}
		// Same hold-or-forward logic as Enabled, written as 1 or 0.
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new VCL_TMP_STORAGEType();
				
			if( __VCL_TMP_Storage__ != null )
				 __VCL_TMP_Storage__.Paused.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Paused", value ? 1 : 0 );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible ) ]
	[ Browsable ( true ) ]
	[ Description ( "Specifies the clock source - internal or external." ),
	  DefaultValue( Ixvotix.SignalLab.ClockSource.Internal ),
	  Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	public Ixvotix.SignalLab.ClockSource ClockSource
	{
		// The native integer is cast straight to ClockSource. Without storage or a handle, the
		// default is Internal.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.ClockSource.Get();

			if( Get_Own_Handle() != 0 )
				return ( Ixvotix.SignalLab.ClockSource )Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ClockSource" );

			return Ixvotix.SignalLab.ClockSource.Internal;
		}
		// The enum is sent to the native side as its integer value.
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new VCL_TMP_STORAGEType();
				
			if( __VCL_TMP_Storage__ != null )
				 __VCL_TMP_Storage__.ClockSource.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ClockSource", (int)(value) );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible ) ]
	[ Browsable ( true ) ]
	[ Description ( "Specifies the priority of the component as a pump." ),
	  DefaultValue( 0 ),
	  Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	public int PumpPriority
	{
		// Passed through as a plain integer, with the default 0 when there is no storage or
		// handle.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.PumpPriority.Get();

			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "PumpPriority" );

			return 0;
		}
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new VCL_TMP_STORAGEType();
				
			if( __VCL_TMP_Storage__ != null )
				 __VCL_TMP_Storage__.PumpPriority.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "PumpPriority", value );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible ) ]
	[ Browsable ( true ) ]
	[ Description ( "Replayed again after the end." ),
	  DefaultValue( false ),
	  Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	public bool Loop
	{
		// Same bool mapping as Enabled, with the default false.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Loop.Get();

			if( Get_Own_Handle() != 0 )
				return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Loop" ) != 0 );

			return false;
		}
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new VCL_TMP_STORAGEType();
				
			if( __VCL_TMP_Storage__ != null )
				 __VCL_TMP_Storage__.Loop.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Loop", value ? 1 : 0 );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible ) ]
	[ Browsable ( true ) ]
	[ Description ( "Name of the file to be Played." ),
	  DefaultValue( "" ),
	  Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	public string FileName
	{
		// Uses the native string property. Without storage or a handle it returns the empty
		// string.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.FileName.Get();

			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(), "FileName" );

			return "";
		}
		// Held in storage while there is no handle, otherwise written as a native string property.
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new VCL_TMP_STORAGEType();
				
			if( __VCL_TMP_Storage__ != null )
				 __VCL_TMP_Storage__.FileName.Set( value );
			else
				Vcl.Native.Access.VCL_SetStringProperty( Get_VCL_Handle(), "FileName", value );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Visible ) ]
	[ Browsable ( true ) ]
	[ Description ( "Send Stop/Start notification when switching files." ),
	  DefaultValue( true ),
	  Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	public bool RestartOnNewFile
	{
		// Same bool mapping as Enabled, with the default true.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.RestartOnNewFile.Get();

			if( Get_Own_Handle() != 0 )
				return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "RestartOnNewFile" ) != 0 );

			return true;
		}
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new VCL_TMP_STORAGEType();
				
			if( __VCL_TMP_Storage__ != null )
				 __VCL_TMP_Storage__.RestartOnNewFile.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "RestartOnNewFile", value ? 1 : 0 );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "The Height of the video frame." ) ]
	public int Height
	{
		// No storage fallback: this asks the native player directly with whatever handle is
		// current, including 0. The same holds for every read-only value from here to FramesCount,
		// except CurrentTime and CurrentFrame.
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetHeight( Get_Own_Handle() );
		}
	}
	
	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "The Width of the video frame." ) ]
	public int Width
	{
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetWidth( Get_Own_Handle() );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "Returns the period between the video frames." ) ]
	public long FramePeriod
	{
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetFramePeriod( Get_Own_Handle() );
		}
	}
	
	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "Returns the set of available capabilities." ) ]
	public Ixvotix.VideoLab.DSPlayerCapabilities Capabilities
	{
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetCapabilities( Get_Own_Handle() );
		}
	}
	
	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "The number of frames the video can step forward at a time" ) ]
	public uint CanStepFrames
	{
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetCanFrameStep( Get_Own_Handle() );
		}
	}
	
	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "Returns the audio codec filter name." ) ]
	public string AudioFilterName
	{
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetAudioFilterName( Get_Own_Handle() );
		}
	}
	
	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "Returns the audio codec name." ) ]
	public string AudioCodecName
	{
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetAudioCodecName( Get_Own_Handle() );
		}
	}
	
	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "The FourCC code of the audio codec used to encode the file." ) ]
	public uint AudioCodec
	{
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetAudioCodec( Get_Own_Handle() );
		}
	}
	
	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "Returns the video codec filter name." ) ]
	public string VideoFilterName
	{
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetVideoFilterName( Get_Own_Handle() );
		}
	}
	
	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "Returns the video codec name." ) ]
	public string VideoCodecName
	{
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetVideoCodecName( Get_Own_Handle() );
		}
	}
	
	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "The FourCC code of the video codec used to encode the file." ) ]
	public uint VideoCodec
	{
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetVideoCodec( Get_Own_Handle() );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "Returns the current audio format." ) ]
	public Ixvotix.AudioLab.WaveFormatExtensible WaveFormat
	{
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetWaveFormat( Get_Own_Handle() );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "The total time of the opened file." ) ]
	public long DurationTime
	{
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetDurationTime( Get_Own_Handle() );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "Current time being played." ) ]
	public long CurrentTime
	{
		// Unlike the named properties, the live value comes from a dedicated native getter rather
		// than a named integer property.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.CurrentTime.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetDSCurrentTime( Get_Own_Handle() );

			return 0;
		}
		// Held in storage without a handle. VCL_PopulateFromStorage applies it after FileName.
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new VCL_TMP_STORAGEType();
				
			if( __VCL_TMP_Storage__ != null )
				 __VCL_TMP_Storage__.CurrentTime.Set( value );
			else
				Ixvotix.VideoLab.Native.TVLDSVideoPlayer.SetDSCurrentTime( Get_Own_Handle(), value );
		}
	}
	
	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "Current frame being played." ) ]
	public long CurrentFrame
	{
		// Same three-step lookup as CurrentTime, using the native frame getter.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.CurrentFrame.Get();

			if( Get_Own_Handle() != 0 )
				return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetCurrentFrame( Get_Own_Handle() );

			return 0;
		}
		// Held in storage without a handle, and otherwise sent through the native frame setter. It
		// is applied last during restore.
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new VCL_TMP_STORAGEType();
				
			if( __VCL_TMP_Storage__ != null )
				 __VCL_TMP_Storage__.CurrentFrame.Set( value );
			else
				Ixvotix.VideoLab.Native.TVLDSVideoPlayer.SetCurrentFrame( Get_Own_Handle(), value );
		}
	}

	[ DesignerSerializationVisibility ( DesignerSerializationVisibility.Hidden ) ]
	[ Browsable ( false ) ]
	[ Description ( "Total number of frames." ) ]
	public long FramesCount
	{
		get
		{
			return Ixvotix.VideoLab.Native.TVLDSVideoPlayer.GetFramesCount( Get_Own_Handle() );
		}
	}
	#endregion
	
	#region Methods
	/// <summary>
	/// Each method from here on forwards straight to the native player with the current handle, and
	/// has no storage fallback. Open returns the native result unchanged.
	/// </summary>
	public bool Open()
	{
		bool Result = Ixvotix.VideoLab.Native.TVLDSVideoPlayer.Open( Get_Own_Handle() );
		return Result;
	}
	
	public void Close()
	{
		Ixvotix.VideoLab.Native.TVLDSVideoPlayer.Close( Get_Own_Handle() );
	}
	
	public void Start()
	{
		Ixvotix.VideoLab.Native.TVLDSVideoPlayer.Start( Get_Own_Handle() );
	}
	
	public void Stop()
	{
		Ixvotix.VideoLab.Native.TVLDSVideoPlayer.Stop( Get_Own_Handle() );
	}
	
	public void Pause()
	{
		Ixvotix.VideoLab.Native.TVLDSVideoPlayer.Pause( Get_Own_Handle() );
	}
	
	public void Resume()
	{
		Ixvotix.VideoLab.Native.TVLDSVideoPlayer.Resume( Get_Own_Handle() );
	}

	/// <summary>
	/// The requested frame count goes to the native call unchanged, and its boolean result is
	/// returned.
	/// </summary>
	public bool FrameStep( uint Frames )
	{
		bool Result = Ixvotix.VideoLab.Native.TVLDSVideoPlayer.FrameStep( Get_Own_Handle(), Frames );
		return Result;
	}
	
	/// <summary>
	/// Hands one pump call to the native player for the current handle.
	/// </summary>
	public void Pump()
	{
		Ixvotix.VideoLab.Native.TVLDSVideoPlayer.Pump( Get_Own_Handle() );
	}
	#endregion
}

}
