/*
 * Wraps a native video-player instance, reached through the handle from Get_Own_Handle, as a
 * designer component with events, OpenWire pins, a play segment and configuration properties. When
 * there is no native handle, the configurable property setters put values into a temporary storage
 * object that is created on first use, and the getters read from it. VCL_PopulateStorage copies
 * native values into that storage. VCL_PopulateFromStorage later applies the assigned values to
 * the native instance once a handle exists, and passes the event delegates on again. Every
 * constructor and MakeVCLInstance run _VCL_InitializeDefaults, which loads the native library,
 * opens the instance when asked to, and builds the dispatchers, segment and pins. Frame geometry,
 * duration and the transport methods call TVLAVIPlayer directly with the handle. Disposal clears
 * event registrations and deletes and disposes the pins, the segment and any storage before the
 * base class is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Vcl;
using OpenWire.Proxy;
using Ixvotix.Design.VideoLabBasic;
using Ixvotix.VideoLab.Native;
using Ixvotix.SignalLab;


namespace Ixvotix.VideoLab
{
/// <summary>
/// Each member either forwards to the native instance identified by Get_Own_Handle or manages the
/// managed-side state (storage, pins, delegate chains) kept alongside it.
/// </summary>
[ToolboxItem(true)]
[ToolboxBitmap(typeof(AVIPlayer))]
[Designer(typeof(LocalComponentDesigner))]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[Description("Plays AVI Video files.")]
public class AVIPlayer : VclComponent
{
	/// <summary>
	/// Each accessor first updates the managed delegate chain. It then passes the whole resulting
	/// chain, not just the added or removed handler, to the dispatcher under the native event name
	/// OnProgress. Removing the last handler makes Delegate.Remove return null, so a null chain is
	/// passed.
	/// </summary>
	[Description("Player progress notification event.")]
	public event ProgressEvent	Progress
	{
		add
		{
			__m_VCL_OnProgress = (ProgressEvent) System.Delegate.Combine( __m_VCL_OnProgress, value );
			__m_VCL_OnProgressDispatch.AddReff( Get_Own_Handle(), "OnProgress", __m_VCL_OnProgress );
		}
		remove
		{
			__m_VCL_OnProgress = (ProgressEvent) System.Delegate.Remove( __m_VCL_OnProgress, value );
			__m_VCL_OnProgressDispatch.RemoveReff( Get_Own_Handle(), "OnProgress", __m_VCL_OnProgress );
		}
	}
	/// <summary>
	/// Same pattern as Progress, under the name OnStop. The chain field keeps the handlers whatever
	/// the handle is, and VCL_PopulateFromStorage passes it to the dispatcher again once a handle
	/// exists.
	/// </summary>
	[Description("Occurs when the playback stops.")]
	public event System.EventHandler	Stopped
	{
		add
		{
			__m_VCL_OnStop = (System.EventHandler) System.Delegate.Combine( __m_VCL_OnStop, value );
			__m_VCL_OnStopDispatch.AddReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
		}
		remove
		{
			__m_VCL_OnStop = (System.EventHandler) System.Delegate.Remove( __m_VCL_OnStop, value );
			__m_VCL_OnStopDispatch.RemoveReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
		}
	}
	/// <summary>
	/// Same combine-then-forward pattern, under the native name OnCaptionText.
	/// </summary>
	[Description("Occurs every time a closed caption text is extracted from the video.")]
	public event Ixvotix.SignalLab.TextCaptionEvent	CaptionText
	{
		add
		{
			__m_VCL_OnCaptionText = (Ixvotix.SignalLab.TextCaptionEvent) System.Delegate.Combine( __m_VCL_OnCaptionText, value );
			__m_VCL_OnCaptionTextDispatch.AddReff( Get_Own_Handle(), "OnCaptionText", __m_VCL_OnCaptionText );
		}
		remove
		{
			__m_VCL_OnCaptionText = (Ixvotix.SignalLab.TextCaptionEvent) System.Delegate.Remove( __m_VCL_OnCaptionText, value );
			__m_VCL_OnCaptionTextDispatch.RemoveReff( Get_Own_Handle(), "OnCaptionText", __m_VCL_OnCaptionText );
		}
	}
	/// <summary>
	/// Same combine-then-forward pattern, under the native name OnError.
	/// </summary>
	[Description("Occurs on video file error.")]
	public event Ixvotix.SignalLab.ErrorEvent	Error
	{
		add
		{
			__m_VCL_OnError = (Ixvotix.SignalLab.ErrorEvent) System.Delegate.Combine( __m_VCL_OnError, value );
			__m_VCL_OnErrorDispatch.AddReff( Get_Own_Handle(), "OnError", __m_VCL_OnError );
		}
		remove
		{
			__m_VCL_OnError = (Ixvotix.SignalLab.ErrorEvent) System.Delegate.Remove( __m_VCL_OnError, value );
			__m_VCL_OnErrorDispatch.RemoveReff( Get_Own_Handle(), "OnError", __m_VCL_OnError );
		}
	}
	/// <summary>
	/// The setter does not store the given pin. It builds a new SourcePin owned by this component
	/// under the fixed name, passes value to its constructor, and registers that new instance. The
	/// getter afterwards returns the new object, not value.
	/// </summary>
	[Browsable(true)]
	[Category("OpenWire")]
	[Description("The Video Output Pin of the player.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public	SourcePin	OutputPin
	{
		get { return __m_VCL_OutputPin; }
		set
		{
			__m_VCL_OutputPin = new SourcePin( this, "OutputPin", value );
			Pin.OWPinRegister( OutputPin );
		}
	}
	/// <summary>
	/// Same replace-and-register setter as OutputPin.
	/// </summary>
	[Browsable(true)]
	[Category("OpenWire")]
	[Description("The Audio Output Pin of the player.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public	SourcePin	AudioOutputPin
	{
		get { return __m_VCL_AudioOutputPin; }
		set
		{
			__m_VCL_AudioOutputPin = new SourcePin( this, "AudioOutputPin", value );
			Pin.OWPinRegister( AudioOutputPin );
		}
	}
	/// <summary>
	/// FileNamePin, ProgressPin, EnablePin, PausePin and ClockPin all follow the OutputPin setter
	/// pattern, using SinkPin or StatePin instead of SourcePin.
	/// </summary>
	[Browsable(true)]
	[Category("OpenWire")]
	[Description("The File Name pin of the Player.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public	SinkPin	FileNamePin
	{
		get { return __m_VCL_FileNamePin; }
		set
		{
			__m_VCL_FileNamePin = new SinkPin( this, "FileNamePin", value );
			Pin.OWPinRegister( FileNamePin );
		}
	}
	[Browsable(true)]
	[Category("OpenWire")]
	[Description("The Play Progress Pin.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public	StatePin	ProgressPin
	{
		get { return __m_VCL_ProgressPin; }
		set
		{
			__m_VCL_ProgressPin = new StatePin( this, "ProgressPin", value );
			Pin.OWPinRegister( ProgressPin );
		}
	}
	[Browsable(true)]
	[Category("OpenWire")]
	[Description("The enable pin of the component.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public	StatePin	EnablePin
	{
		get { return __m_VCL_EnablePin; }
		set
		{
			__m_VCL_EnablePin = new StatePin( this, "EnablePin", value );
			Pin.OWPinRegister( EnablePin );
		}
	}
	[Browsable(true)]
	[Category("OpenWire")]
	[Description("The Pause Pin of the Player.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public	StatePin	PausePin
	{
		get { return __m_VCL_PausePin; }
		set
		{
			__m_VCL_PausePin = new StatePin( this, "PausePin", value );
			Pin.OWPinRegister( PausePin );
		}
	}
	[Browsable(true)]
	[Category("OpenWire")]
	[Description("The external clock pin for the player.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	public	SinkPin	ClockPin
	{
		get { return __m_VCL_ClockPin; }
		set
		{
			__m_VCL_ClockPin = new SinkPin( this, "ClockPin", value );
			Pin.OWPinRegister( ClockPin );
		}
	}
	/// <summary>
	/// Child segment object. It is created in _VCL_InitializeDefaults, replaced by the PlaySegment
	/// setter, and disposed in DisposeMembers.
	/// </summary>
	AVIPlayerSegment	__m_VCL_PlaySegment;
	[Browsable(true)]
	[Description("A segment of the video file to be played.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public AVIPlayerSegment PlaySegment
	{ 
		get { return __m_VCL_PlaySegment; }
		set 
		{ 
			// The current segment is detached from this component before a new AVIPlayerSegment is
			// built from value. The getter then returns that new object rather than value itself.
			Remove_VCL_Child( __m_VCL_PlaySegment );
			__m_VCL_PlaySegment = new AVIPlayerSegment( this, "PlaySegment", value );
		} 
	}
	/// <summary>
	/// Holds one slot for each deferred property while no native handle exists. Each slot records
	/// whether it was set (IsAssigned), so only values that were actually set get applied later.
	/// The read-only native queries such as Height, Width, FramePeriod, DurationTime and
	/// FramesCount have no slot.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public	VclTmpStorage<string> FileName;
		public	VclTmpStorage<bool> RestartOnNewFile;
		public	VclTmpStorage<int> PumpPriority;
		public	VclTmpStorage<bool> Enabled;
		public	VclTmpStorage<bool> Paused;
		public	VclTmpStorage<bool> AudioEnabled;
		public	VclTmpStorage<bool> Loop;
		public	VclTmpStorage<uint> AudioBuffersAhead;
		public	VclTmpStorage<ClockSource> ClockSource;
		public	VclTmpStorage<bool> PumpAudio;
		public	VclTmpStorage<uint> InitialFrame;
		public	VclTmpStorage<long> CurrentTime;
		public	VclTmpStorage<uint> CurrentFrame;
	}
	/// <summary>
	/// Null means values live in the native instance. Non-null means every configurable getter and
	/// setter goes here, even when a handle exists, until VCL_PopulateFromStorage or
	/// VCL_DestroyIntStorge sets it back to null.
	/// </summary>
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	[return: MarshalAs( UnmanagedType.U1 )]
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}
	
	/// <summary>
	/// Copies the native values into storage ahead of handle invalidation. If storage already
	/// exists it is kept unchanged, so values set earlier are not overwritten. The base call runs
	/// in every case.
	/// </summary>
	public override void VCL_PopulateStorage([MarshalAs( UnmanagedType.U1 )]bool InvalidateHandle)
	{
		if ( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ LStorage = new __T_VCL_TMP_STORAGE__();
		
			// The property reads below still go to the native instance, because the field stays
			// null until LStorage is assigned after them. Assigning the field first would make
			// each getter read from the new, empty storage.
			if( this.Get_Own_Handle() != 0 )
			{
				LStorage.FileName.Set( FileName );
				LStorage.RestartOnNewFile.Set( RestartOnNewFile );
				LStorage.PumpPriority.Set( PumpPriority );
				LStorage.Enabled.Set( Enabled );
				LStorage.Paused.Set( Paused );
				LStorage.AudioEnabled.Set( AudioEnabled );
				LStorage.Loop.Set( Loop );
				LStorage.AudioBuffersAhead.Set( AudioBuffersAhead );
				LStorage.ClockSource.Set( ClockSource );
				LStorage.PumpAudio.Set( PumpAudio );
				LStorage.InitialFrame.Set( InitialFrame );
				LStorage.CurrentTime.Set( CurrentTime );
				LStorage.CurrentFrame.Set( CurrentFrame );
			}

			__VCL_TMP_Storage__ = LStorage;
		}
		
		base.VCL_PopulateStorage( InvalidateHandle ); 
	}

	/// <summary>
	/// Without a handle nothing happens on this side and the storage stays in place for a later
	/// call. Only the base call runs.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( this.Get_Own_Handle() != 0 )
		{
			if ( __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ LStorage = __VCL_TMP_Storage__;
				// The field must be cleared before the assignments below, because each setter
				// checks __VCL_TMP_Storage__ first. If it were still set, the values would be
				// written back into storage. Example: a FileName set while there was no handle
				// sits in storage; here its setter sees a handle and null storage, so it calls
				// VCL_SetStringProperty.
				__VCL_TMP_Storage__ = null;
				
				// Only slots that were set are applied, in this fixed order. So Paused is applied
				// after FileName and Enabled, and a stored CurrentFrame is applied after a stored
				// CurrentTime, making the frame position the last one set.
				if( LStorage.FileName.IsAssigned() )
					FileName = LStorage.FileName.Get();
				if( LStorage.RestartOnNewFile.IsAssigned() )
					RestartOnNewFile = LStorage.RestartOnNewFile.Get();
				if( LStorage.PumpPriority.IsAssigned() )
					PumpPriority = LStorage.PumpPriority.Get();
				if( LStorage.Enabled.IsAssigned() )
					Enabled = LStorage.Enabled.Get();
				if( LStorage.Paused.IsAssigned() )
					Paused = LStorage.Paused.Get();
				if( LStorage.AudioEnabled.IsAssigned() )
					AudioEnabled = LStorage.AudioEnabled.Get();
				if( LStorage.Loop.IsAssigned() )
					Loop = LStorage.Loop.Get();
				if( LStorage.AudioBuffersAhead.IsAssigned() )
					AudioBuffersAhead = LStorage.AudioBuffersAhead.Get();
				if( LStorage.ClockSource.IsAssigned() )
					ClockSource = LStorage.ClockSource.Get();
				if( LStorage.PumpAudio.IsAssigned() )
					PumpAudio = LStorage.PumpAudio.Get();
				if( LStorage.InitialFrame.IsAssigned() )
					InitialFrame = LStorage.InitialFrame.Get();
				if( LStorage.CurrentTime.IsAssigned() )
					CurrentTime = LStorage.CurrentTime.Get();
				if( LStorage.CurrentFrame.IsAssigned() )
					CurrentFrame = LStorage.CurrentFrame.Get();
				
				System.IDisposable LDisposable = ( (object)LStorage ) as System.IDisposable;
				if( LDisposable != null )
					LDisposable.Dispose();
			}
			
			// Each event's current delegate chain is passed to its dispatcher again with the valid
			// handle. This includes handlers added while the handle was zero.
			__m_VCL_OnProgressDispatch.CheckReff( Get_Own_Handle(), "OnProgress", __m_VCL_OnProgress );
			__m_VCL_OnStopDispatch.CheckReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
			__m_VCL_OnCaptionTextDispatch.CheckReff( Get_Own_Handle(), "OnCaptionText", __m_VCL_OnCaptionText );
			__m_VCL_OnErrorDispatch.CheckReff( Get_Own_Handle(), "OnError", __m_VCL_OnError );
		}
		
		base.VCL_PopulateFromStorage();
	}
	/// <summary>
	/// The getter checks sources in order: storage if present, then the named native property when
	/// a handle exists, then the declared default (an empty string here). The other configurable
	/// properties follow the same order.
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Browsable(true)]
	[DefaultValueAttribute("")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("Name of the file to be Played.")]
	public	string	FileName
	{
		get 
		{
			if ( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.FileName.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(), "FileName" );
				
			return "";
		}
		set 
		{
			// Storage is created only when there is neither a handle nor storage. Otherwise the
			// value goes wherever the getter reads from, so a write while storage exists still
			// lands in storage even if a handle is present.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.FileName.Set( value );
			else
				Vcl.Native.Access.VCL_SetStringProperty( Get_VCL_Handle(), "FileName", value );
		}
	}
	
	/// <summary>
	/// Booleans cross to the native side as integer properties. True is written as 1 and false as
	/// 0, and any nonzero value read back counts as true, so 2 reads as true. The fallback true
	/// matches the DefaultValue attribute.
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Browsable(true)]
	[DefaultValueAttribute(true)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("Send Stop/Start notification when switching files.")]
	public	bool	RestartOnNewFile
	{
		[return: MarshalAs( UnmanagedType.U1 )]
		get 
		{
			if ( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.RestartOnNewFile.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "RestartOnNewFile" ) != 0;
				
			return true;
		}
		[param: MarshalAs( UnmanagedType.U1 )]
		set 
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.RestartOnNewFile.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "RestartOnNewFile", (int)(value ? 1 : 0) );
		}
	}
	
	/// <summary>
	/// Passed through unchanged as a signed integer property, with a fallback of 0.
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Browsable(true)]
	[DefaultValueAttribute(( int ) ( 0 ))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("Specifies the priority of the component as a pump.")]
	public	int	PumpPriority
	{
		get 
		{
			if ( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.PumpPriority.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "PumpPriority" );
				
			return 0;
		}
		set 
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.PumpPriority.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "PumpPriority", (int)(value) );
		}
	}
	
	/// <summary>
	/// Uses the same 1/0 mapping as RestartOnNewFile, with a fallback of true.
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Browsable(true)]
	[DefaultValueAttribute(true)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("Enables/Disables the player.")]
	public	bool	Enabled
	{
		[return: MarshalAs( UnmanagedType.U1 )]
		get 
		{
			if ( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Enabled.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0;
				
			return true;
		}
		[param: MarshalAs( UnmanagedType.U1 )]
		set 
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Enabled.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", (int)(value ? 1 : 0) );
		}
	}
	
	/// <summary>
	/// With no handle the value is stored and applied by VCL_PopulateFromStorage after Enabled. The
	/// Pause and Resume methods act on the native instance directly and never touch storage.
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Browsable(true)]
	[DefaultValueAttribute(false)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("Pauses or resumes the playback.")]
	public	bool	Paused
	{
		[return: MarshalAs( UnmanagedType.U1 )]
		get 
		{
			if ( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Paused.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Paused" ) != 0;
				
			return false;
		}
		[param: MarshalAs( UnmanagedType.U1 )]
		set 
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Paused.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Paused", (int)(value ? 1 : 0) );
		}
	}
	
	/// <summary>
	/// Same boolean mapping, with a fallback of false.
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Browsable(true)]
	[DefaultValueAttribute(false)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("Enables audio preview.")]
	public	bool	AudioEnabled
	{
		[return: MarshalAs( UnmanagedType.U1 )]
		get 
		{
			if ( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.AudioEnabled.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "AudioEnabled" ) != 0;
				
			return false;
		}
		[param: MarshalAs( UnmanagedType.U1 )]
		set 
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.AudioEnabled.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "AudioEnabled", (int)(value ? 1 : 0) );
		}
	}
	
	/// <summary>
	/// Same boolean mapping, with a fallback of false.
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Browsable(true)]
	[DefaultValueAttribute(false)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("Replayed again after the end.")]
	public	bool	Loop
	{
		[return: MarshalAs( UnmanagedType.U1 )]
		get 
		{
			if ( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Loop.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Loop" ) != 0;
				
			return false;
		}
		[param: MarshalAs( UnmanagedType.U1 )]
		set 
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Loop.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Loop", (int)(value ? 1 : 0) );
		}
	}
	
	/// <summary>
	/// Carried by the cardinal property calls as an unsigned value, so it cannot be negative, with
	/// a fallback of 0.
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Browsable(true)]
	[DefaultValueAttribute(( int ) ( 0 ))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("Number of audio buffers pre-filled.")]
	public	uint	AudioBuffersAhead
	{
		get 
		{
			if ( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.AudioBuffersAhead.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "AudioBuffersAhead" );
				
			return 0;
		}
		set 
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.AudioBuffersAhead.Set( value );
			else
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "AudioBuffersAhead", (uint)(value) );
		}
	}
	
	/// <summary>
	/// Stored natively as an integer: the setter casts the enum to int and the getter casts it
	/// back. A native number that matches no ClockSource member comes back as an undefined enum
	/// value without any error.
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Browsable(true)]
	[DefaultValueAttribute(  Ixvotix.SignalLab.ClockSource.Internal  )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("Specifies the clock source - internal or external.")]
	public	ClockSource	ClockSource
	{
		get 
		{
			if ( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.ClockSource.Get();
			if( Get_Own_Handle() != 0 )
				return (ClockSource)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ClockSource" );
				
			return ClockSource.Internal;
		}
		set 
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.ClockSource.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ClockSource", (int)(value) );
		}
	}
	
	/// <summary>
	/// Same boolean mapping, with a fallback of false.
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Browsable(true)]
	[DefaultValueAttribute(false)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("How the Audio data will be pumped.")]
	public	bool	PumpAudio
	{
		[return: MarshalAs( UnmanagedType.U1 )]
		get 
		{
			if ( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.PumpAudio.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "PumpAudio" ) != 0;
				
			return false;
		}
		[param: MarshalAs( UnmanagedType.U1 )]
		set 
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.PumpAudio.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "PumpAudio", (int)(value ? 1 : 0) );
		}
	}
	
	/// <summary>
	/// An unsigned frame index passed through the cardinal calls like AudioBuffersAhead, with a
	/// fallback of 0.
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Browsable(true)]
	[DefaultValueAttribute(( int ) ( 0 ))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
	[Description("Specifies the initial starting frame to be played.")]
	public	uint	InitialFrame
	{
		get 
		{
			if ( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.InitialFrame.Get();
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "InitialFrame" );
				
			return 0;
		}
		set 
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.InitialFrame.Set( value );
			else
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "InitialFrame", (uint)(value) );
		}
	}
	
	/// <summary>
	/// Height, Width, FramePeriod and DurationTime call TVLAVIPlayer directly with the handle. They
	/// have no storage and no zero-handle branch, so they return whatever the native call gives for
	/// handle 0.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description("Returns the Height of the video frame.")]
	public	int	Height
	{
		get { return TVLAVIPlayer.GetHeight( Get_Own_Handle() ); }
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description("Returns the Width of the video frame.")]
	public	int	Width
	{
		get { return TVLAVIPlayer.GetWidth( Get_Own_Handle() ); }
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description("Returns the period between the video frames.")]
	public	long	FramePeriod
	{
		get { return TVLAVIPlayer.GetFramePeriod( Get_Own_Handle() ); }
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description("The total time of the opened file.")]
	public	long	DurationTime
	{
		get { return TVLAVIPlayer.GetDurationTime( Get_Own_Handle() ); }
	}
	
	/// <summary>
	/// Follows the same storage-first rule as the configurable properties. With a handle, though,
	/// it uses TVLAVIPlayer.GetIntCurrentTime and SetCurrentTime instead of a named property.
	/// Because it is hidden from serialization, it carries over a handle change only through
	/// VCL_PopulateStorage.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Description("Current time being played.")]
	public	long	CurrentTime
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.CurrentTime.Get();
			if( Get_Own_Handle() != 0 )
				return TVLAVIPlayer.GetIntCurrentTime( Get_Own_Handle() );
			return 0;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.CurrentTime.Set( value );
			else
				Ixvotix.VideoLab.Native.TVLAVIPlayer.SetCurrentTime( Get_Own_Handle(), value );
		}
	}
	
	/// <summary>
	/// Read straight from the native instance, with no storage or zero-handle fallback.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Description("Total number of frames.")]
	public	uint	FramesCount
	{
		get { return TVLAVIPlayer.GetFramesCount( Get_Own_Handle() ); }
	}
	
	/// <summary>
	/// The frame counterpart of CurrentTime, using GetCurrentFrame and SetCurrentFrame.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	[Description("Current frame being played.")]
	public	uint	CurrentFrame
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.CurrentFrame.Get();
			if( Get_Own_Handle() != 0 )
				return TVLAVIPlayer.GetCurrentFrame( Get_Own_Handle() );
			return 0;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.CurrentFrame.Set( value );
			else
				Ixvotix.VideoLab.Native.TVLAVIPlayer.SetCurrentFrame( Get_Own_Handle(), value );
		}
	}
	
	/// <summary>
	/// Pump and the other transport methods forward to the native instance with the current handle.
	/// They bypass storage, so unlike the properties they are not deferred while there is no
	/// handle.
	/// </summary>
	public void	Pump()
	{
		TVLAVIPlayer.Pump( Get_Own_Handle() );
	}
	public void	Pause()
	{
		TVLAVIPlayer.Pause( Get_Own_Handle() );
	}
	public void	Resume()
	{
		TVLAVIPlayer.Resume( Get_Own_Handle() );
	}
	public void	Start()
	{
		TVLAVIPlayer.Start( Get_Own_Handle() );
	}
	public void	Stop()
	{
		TVLAVIPlayer.Stop( Get_Own_Handle() );
	}
	public void	Open()
	{
		TVLAVIPlayer.Open( Get_Own_Handle() );
	}
	public void	Close()
	{
		TVLAVIPlayer.Close( Get_Own_Handle() );
	}
	/// <summary>
	/// Registers all seven pins, then the base class's own. _VCL_UnRegisterPins mirrors this in the
	/// same order with OWPinDeleted.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		Pin.OWPinRegister( OutputPin );
		Pin.OWPinRegister( AudioOutputPin );
		Pin.OWPinRegister( FileNamePin );
		Pin.OWPinRegister( ProgressPin );
		Pin.OWPinRegister( EnablePin );
		Pin.OWPinRegister( PausePin );
		Pin.OWPinRegister( ClockPin );
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		Pin.OWPinDeleted( OutputPin );
		Pin.OWPinDeleted( AudioOutputPin );
		Pin.OWPinDeleted( FileNamePin );
		Pin.OWPinDeleted( ProgressPin );
		Pin.OWPinDeleted( EnablePin );
		Pin.OWPinDeleted( PausePin );
		Pin.OWPinDeleted( ClockPin );
		base._VCL_UnRegisterPins();
	}

	/// <summary>
	/// Discards any deferred values without applying them, so values set while no handle existed
	/// are lost after this runs. The play segment's storage is discarded next, then the base
	/// class's.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if ( __VCL_TMP_Storage__ != null )
		{
			System.IDisposable LDisposable = ( (object)__VCL_TMP_Storage__ ) as System.IDisposable;
			if( LDisposable != null )
				LDisposable.Dispose();
		
			__VCL_TMP_Storage__ = null;
		}
		
		__m_VCL_PlaySegment.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Does nothing while m_InUpdate is nonzero, as it is inside the constructors that raise it.
	/// Otherwise it rebuilds defaults with Opened false, so OpenVcl runs and new dispatchers,
	/// segment and pins replace the old ones. Storage is kept when FromAddRange is true and
	/// discarded otherwise.
	/// </summary>
	public override void MakeVCLInstance([MarshalAs( UnmanagedType.U1 )]bool FromAddRange)
	{
		if( m_InUpdate != 0 )
			return;
			
		_VCL_InitializeDefaults( false, false );
		
		if( FromAddRange )
			return;
			
		VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Loads the native library first, ahead of OpenVcl. It creates the dispatchers before the
	/// segment, pins and base initialization. The base call always receives true for Opened,
	/// whatever this method was given.
	/// </summary>
	protected void _VCL_InitializeDefaults( [MarshalAs( UnmanagedType.U1 )]bool FormInitSection, [MarshalAs( UnmanagedType.U1 )]bool Opened )
	{
		Ixvotix.VideoLab.Native.TVLAVIPlayer._LoagVCLLibrary_();

		if( ! Opened )
			OpenVcl( "TVLAVIPlayer", FormInitSection, ! (( ! m_FromDesignMode ) && ( m_InUpdate != 0 )) );

		// New dispatchers replace any earlier ones on every call, while the delegate chain fields
		// keep their handlers.
		__m_VCL_OnProgressDispatch = new Ixvotix.VideoLab.Native.VLAVIPlayer._ProgressEvent_( this );
		__m_VCL_OnStopDispatch = new Ixvotix.VideoLab.Native.VLAVIPlayer._EventHandler_( this );
		__m_VCL_OnCaptionTextDispatch = new Ixvotix.VideoLab.Native.VLAVIPlayer._TextCaptionEvent_( this );
		__m_VCL_OnErrorDispatch = new Ixvotix.VideoLab.Native.VLAVIPlayer._ErrorEvent_( this );
		
		// On the first call from a constructor the segment field is still null when passed to
		// Remove_VCL_Child.
		Remove_VCL_Child( __m_VCL_PlaySegment );
		__m_VCL_PlaySegment = new AVIPlayerSegment( this, "PlaySegment" );
		
		// Each pin is created with only its owner and name and registered at once. The property
		// setters build pins the same way but also pass the assigned value.
		__m_VCL_OutputPin = new SourcePin( this, "OutputPin" );
		Pin.OWPinRegister( OutputPin );
		__m_VCL_AudioOutputPin = new SourcePin( this, "AudioOutputPin" );
		Pin.OWPinRegister( AudioOutputPin );
		__m_VCL_FileNamePin = new SinkPin( this, "FileNamePin" );
		Pin.OWPinRegister( FileNamePin );
		__m_VCL_ProgressPin = new StatePin( this, "ProgressPin" );
		Pin.OWPinRegister( ProgressPin );
		__m_VCL_EnablePin = new StatePin( this, "EnablePin" );
		Pin.OWPinRegister( EnablePin );
		__m_VCL_PausePin = new StatePin( this, "PausePin" );
		Pin.OWPinRegister( PausePin );
		__m_VCL_ClockPin = new SinkPin( this, "ClockPin" );
		Pin.OWPinRegister( ClockPin );
		base._VCL_InitializeDefaults( FormInitSection, true );
	}
	/// <summary>
	/// Each event keeps its managed delegate chain next to the dispatcher that forwards it to the
	/// native instance. The chains start null and the dispatchers are created in
	/// _VCL_InitializeDefaults.
	/// </summary>
	ProgressEvent __m_VCL_OnProgress = null;
	Ixvotix.VideoLab.Native.VLAVIPlayer._ProgressEvent_ __m_VCL_OnProgressDispatch = null;
	System.EventHandler __m_VCL_OnStop = null;
	Ixvotix.VideoLab.Native.VLAVIPlayer._EventHandler_ __m_VCL_OnStopDispatch = null;
	Ixvotix.SignalLab.TextCaptionEvent __m_VCL_OnCaptionText = null;
	Ixvotix.VideoLab.Native.VLAVIPlayer._TextCaptionEvent_ __m_VCL_OnCaptionTextDispatch = null;
	Ixvotix.SignalLab.ErrorEvent __m_VCL_OnError = null;
	Ixvotix.VideoLab.Native.VLAVIPlayer._ErrorEvent_ __m_VCL_OnErrorDispatch = null;
	/// <summary>
	/// The pin fields stay null until _VCL_InitializeDefaults assigns them.
	/// </summary>
	SourcePin __m_VCL_OutputPin = null;
	SourcePin __m_VCL_AudioOutputPin = null;
	SinkPin __m_VCL_FileNamePin = null;
	StatePin __m_VCL_ProgressPin = null;
	StatePin __m_VCL_EnablePin = null;
	StatePin __m_VCL_PausePin = null;
	SinkPin __m_VCL_ClockPin = null;
	/// <summary>
	/// Passes Opened true, so OpenVcl is skipped. FormInitSection goes to the base constructor,
	/// while _VCL_InitializeDefaults gets root != null in its place. m_InUpdate is raised during
	/// initialization, so a MakeVCLInstance call made meanwhile returns at once.
	/// </summary>
	public AVIPlayer( System.ComponentModel.IComponent root,
	[MarshalAs( UnmanagedType.U1 )]bool FormInitSection,
	[MarshalAs( UnmanagedType.U1 )]bool Reserved )
	: base( root, FormInitSection, false )
	{
		// OK becomes true only after initialization finishes. If it throws, the finally block
		// disposes the base so the partly built instance is released, and the exception still
		// propagates.
		bool OK = false;
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, true );
			m_InUpdate --;
			
			OK = true;
		}
		finally
		{
			if ( ! OK )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Same as the constructor above, but with Opened false, so OpenVcl runs.
	/// </summary>
	public AVIPlayer( System.ComponentModel.IComponent root, [MarshalAs( UnmanagedType.U1 )]bool FormInitSection ) : base( root, FormInitSection, false )
	{
		bool OK = false;
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
			
			OK = true;
		}
		finally
		{
			if ( ! OK )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Does not raise m_InUpdate and passes FormInitSection straight through, with Opened false.
	/// </summary>
	public AVIPlayer( [MarshalAs( UnmanagedType.U1 )]bool FormInitSection ) : base( FormInitSection )
	{
		bool OK = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
			OK = true;
		}
		finally
		{
			if ( ! OK )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// The FormInitSection argument becomes whether a container was supplied.
	/// </summary>
	public AVIPlayer( System.ComponentModel.IContainer container ) : base( container )
	{
		bool OK = false;
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( container != null, false );
			m_InUpdate --;
			
			OK = true;
		}
		finally
		{
			if ( ! OK )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// The FormInitSection argument becomes whether a root was supplied.
	/// </summary>
	public AVIPlayer( System.ComponentModel.IComponent root ) : base( root )
	{
		bool OK = false;
		try
		{
			m_InUpdate ++;
			_VCL_InitializeDefaults( root != null, false );
			m_InUpdate --;
			
			OK = true;
		}
		finally
		{
			if ( ! OK )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Initializes with FormInitSection false and Opened true, so OpenVcl is skipped, without
	/// raising m_InUpdate.
	/// </summary>
	public AVIPlayer( int Reserved ) : base( 100 )
	{
		bool OK = false;
		try
		{
			_VCL_InitializeDefaults( false, true );
			OK = true;
		}
		finally
		{
			if ( ! OK )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Opens a native instance (Opened false) with FormInitSection false and without raising
	/// m_InUpdate.
	/// </summary>
	public AVIPlayer() : base(100)
	{
		bool OK = false;
		try
		{
			_VCL_InitializeDefaults( false, false );
			OK = true;
		}
		finally
		{
			if ( ! OK )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Returns at once when m_IsDisposed is already set. The storage is disposed if it implements
	/// IDisposable, but the field is not cleared here. Event registrations are cleared before pins
	/// are deleted, and the segment is disposed before the pin objects.
	/// </summary>
	void	DisposeMembers()
	{
		if( m_IsDisposed )
			return;

		System.IDisposable LDisposable;
		if ( __VCL_TMP_Storage__ != null )
		{
			LDisposable = ( (object)__VCL_TMP_Storage__ ) as System.IDisposable;
			if( LDisposable != null )
				LDisposable.Dispose();
		}

		// ClearReff receives only the handle and the event name, with no delegate chain. The
		// managed chain fields are left as they are.
		__m_VCL_OnProgressDispatch.ClearReff( Get_Own_Handle(), "OnProgress" );
		__m_VCL_OnStopDispatch.ClearReff( Get_Own_Handle(), "OnStop" );
		__m_VCL_OnCaptionTextDispatch.ClearReff( Get_Own_Handle(), "OnCaptionText" );
		__m_VCL_OnErrorDispatch.ClearReff( Get_Own_Handle(), "OnError" );
		Pin.OWPinDeleted( OutputPin );
		Pin.OWPinDeleted( AudioOutputPin );
		Pin.OWPinDeleted( FileNamePin );
		Pin.OWPinDeleted( ProgressPin );
		Pin.OWPinDeleted( EnablePin );
		Pin.OWPinDeleted( PausePin );
		Pin.OWPinDeleted( ClockPin );
		if( __m_VCL_PlaySegment != null )
			__m_VCL_PlaySegment.Dispose();
		LDisposable = ( (object)__m_VCL_OutputPin ) as System.IDisposable;
		if( LDisposable != null )
			LDisposable.Dispose();
		LDisposable = ( (object)__m_VCL_AudioOutputPin ) as System.IDisposable;
		if( LDisposable != null )
			LDisposable.Dispose();
		LDisposable = ( (object)__m_VCL_FileNamePin ) as System.IDisposable;
		if( LDisposable != null )
			LDisposable.Dispose();
		LDisposable = ( (object)__m_VCL_ProgressPin ) as System.IDisposable;
		if( LDisposable != null )
			LDisposable.Dispose();
		LDisposable = ( (object)__m_VCL_EnablePin ) as System.IDisposable;
		if( LDisposable != null )
			LDisposable.Dispose();
		LDisposable = ( (object)__m_VCL_PausePin ) as System.IDisposable;
		if( LDisposable != null )
			LDisposable.Dispose();
		LDisposable = ( (object)__m_VCL_ClockPin ) as System.IDisposable;
		if( LDisposable != null )
			LDisposable.Dispose();
	}
	/// <summary>
	/// With Disposing false only the base runs, and no managed members are touched, following the
	/// finalizer path of the dispose pattern. With true, the base dispose sits in finally so it
	/// runs even if DisposeMembers throws.
	/// </summary>
	protected override void Dispose( [MarshalAs( UnmanagedType.U1 )]bool Disposing )
	{
		if( ! Disposing )
		{
			base.Dispose( false );
			return;
		}

		try
		{
			DisposeMembers();
		}
		finally
		{
			base.Dispose( true );
		}
	}
}
}
