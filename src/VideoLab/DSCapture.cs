/*
 * Wraps a native capture object, reached through Get_Own_Handle, as a designer-visible component
 * with OpenWire pins, nested setting objects, a Stopped event and pass-through calls such as Open,
 * Start and ShowVideoDialog. Five simple settings (Enabled, VideoFormat, DVResolution,
 * UseHardwareCompression, Opened) are kept in a private temporary storage object while no native
 * handle exists. VCL_PopulateFromStorage later writes them onto the native object, and
 * VCL_PopulateStorage takes a snapshot of them from it. Every constructor runs
 * _VCL_InitializeDefaults, which loads the native library, optionally opens the instance, and
 * builds the pins, the event dispatcher and the child wrappers. Read-only values such as Width or
 * FramePeriod go straight to native calls. Dispose deletes the pins, unhooks the event and
 * disposes the children.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;

using Vcl;
using OpenWire.Proxy;
using OpenWire;

namespace Ixvotix.VideoLab
{
/// <summary>
/// The component keeps no managed copy of device state beyond the pending storage and the child
/// wrappers. All other state lives in the native object addressed by its handle.
/// </summary>
[Description("Captures Video from device using DirectShow.")]
[ToolboxItem(true)]
[Designer(typeof(Ixvotix.Design.VideoLabBasic.LocalComponentDesigner))]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
[ToolboxBitmap(typeof(DSCapture))]
public class DSCapture : Vcl.VclComponent
{
	/// <summary>
	/// The setter does not keep the assigned object. It stores a new SourcePin built from it, owned
	/// by this component and named "OutputPin", and registers that new pin with OpenWire. A later
	/// read therefore never returns the same reference that was assigned.
	/// </summary>
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Browsable(true)]
	[Description("The Video Output Pin of the component.")]
	[Category("OpenWire")]
	public OpenWire.Proxy.SourcePin OutputPin
	{
		get
		{
			return __m_VCL_OutputPin;
		}
		set
		{
			// The name string must match the pin name used in _VCL_InitializeDefaults and
			// _VCL_RegisterPins, so the native side resolves the same pin.
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
		}
	}
	/// <summary>
	/// Created and registered in _VCL_InitializeDefaults, and deleted and disposed in __dispose.
	/// </summary>
	private 	OpenWire.Proxy.SourcePin __m_VCL_OutputPin;

	/// <summary>
	/// Carries the caption stream. It follows the same replace-and-register pattern as OutputPin.
	/// </summary>
	[Browsable(true)]
	[Description("The Closed Caption Video Output Pin.")]
	[Category("OpenWire")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	public OpenWire.Proxy.SourcePin CaptionOutputPin
	{
		get
		{
			return __m_VCL_CaptionOutputPin;
		}
		set
		{
			__m_VCL_CaptionOutputPin = new OpenWire.Proxy.SourcePin( this, "CaptionOutputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( CaptionOutputPin );
		}
	}
	private 	OpenWire.Proxy.SourcePin __m_VCL_CaptionOutputPin;

	/// <summary>
	/// Audio counterpart of OutputPin. Assignment wraps the value in a new SourcePin named
	/// "AudioOutputPin" and registers it.
	/// </summary>
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Browsable(true)]
	[Description("The Audio Output Pin of the component.")]
	[Category("OpenWire")]
	public OpenWire.Proxy.SourcePin AudioOutputPin
	{
		get
		{
			return __m_VCL_AudioOutputPin;
		}
		set
		{
			__m_VCL_AudioOutputPin = new OpenWire.Proxy.SourcePin( this, "AudioOutputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );
		}
	}
	private 	OpenWire.Proxy.SourcePin __m_VCL_AudioOutputPin;

	/// <summary>
	/// Unlike the three output pins, this is a StatePin. It is built and registered the same way
	/// under the name "EnablePin".
	/// </summary>
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("The enable pin of the component.")]
	[Category("OpenWire")]
	[Browsable(true)]
	public OpenWire.Proxy.StatePin EnablePin
	{
		get
		{
			return __m_VCL_EnablePin;
		}
		set
		{
			__m_VCL_EnablePin = new OpenWire.Proxy.StatePin( this, "EnablePin", value );
			OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
		}
	}
	private 	OpenWire.Proxy.StatePin __m_VCL_EnablePin;

	/// <summary>
	/// Holds the combined multicast list of all Stopped handlers. The whole list, not a single
	/// handler, is what the dispatcher receives.
	/// </summary>
	private	System.EventHandler __m_VCL_OnStop;
    /// <summary>
    /// Adding or removing a handler first updates the managed delegate list, then hands the
    /// resulting list to the dispatcher under the native event name "OnStop". When the last handler
    /// is removed, Delegate.Remove yields null and null is what gets passed on.
    /// </summary>
    [Description("Occurs when the capture is stopped.")]
    public event System.EventHandler Stopped
    {
      add
      {
       __m_VCL_OnStop = (System.EventHandler)System.Delegate.Combine( __m_VCL_OnStop, value);
       // This call uses whatever handle exists at the moment, which may be 0 before the native
       // instance is created. VCL_PopulateFromStorage passes the same list to CheckReff once a
       // handle exists.
       __m_VCL_OnStopDispatch.AddReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
      }
      remove
      {
       __m_VCL_OnStop = (System.EventHandler)System.Delegate.Remove( __m_VCL_OnStop, value);
       __m_VCL_OnStopDispatch.RemoveReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
      }
    }

	/// <summary>
	/// Rebuilt on each _VCL_InitializeDefaults call. The event accessors, CheckReff in
	/// VCL_PopulateFromStorage and ClearReff in __dispose all go through it, so it must exist
	/// before any handler is added.
	/// </summary>
	private Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_ __m_VCL_OnStopDispatch;
	/// <summary>
	/// Non-null means the five buffered properties read and write this object instead of the native
	/// instance. It is null while a native handle exists and nothing is pending.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	/// <summary>
	/// One slot per buffered property. A slot reports IsAssigned only after it has been set, which
	/// lets VCL_PopulateFromStorage replay just the values that were actually written.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<bool>		Enabled;
		public Vcl.VclTmpStorage<VideoFormat>		VideoFormat;
		public Vcl.VclTmpStorage<DSDVInResolution>		DVResolution;
		public Vcl.VclTmpStorage<bool>		UseHardwareCompression;
		public Vcl.VclTmpStorage<bool>		Opened;
	};

	/// <summary>
	/// Returns true exactly when pending storage exists, whether or not any slot in it has been
	/// assigned.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		bool VCL_HS;
		VCL_HS = (__VCL_TMP_Storage__ != null);
		return VCL_HS;
	}

	/// <summary>
	/// Creates storage only when none exists. An existing storage object is left as it is and only
	/// the base call runs. With a non-zero handle, the five current values are read through the
	/// property getters. With handle 0, the new storage stays empty.
	/// </summary>
	public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
	{
		if(( __VCL_TMP_Storage__ == null ))
		{
			__T_VCL_TMP_STORAGE__ VCL_VARSTORAGE_OBJECT = new __T_VCL_TMP_STORAGE__();
			if(( this.Get_Own_Handle() != 0 ))
			{
				{
				// These getters run while __VCL_TMP_Storage__ is still null, so they read the live
				// native values rather than the empty slots of the object being filled.
				VCL_VARSTORAGE_OBJECT.Enabled.Set( this.Enabled  );
				}
				{
				VCL_VARSTORAGE_OBJECT.VideoFormat.Set( this.VideoFormat  );
				}
				{
				VCL_VARSTORAGE_OBJECT.DVResolution.Set( this.DVResolution  );
				}
				{
				VCL_VARSTORAGE_OBJECT.UseHardwareCompression.Set( this.UseHardwareCompression  );
				}
				{
				VCL_VARSTORAGE_OBJECT.Opened.Set( this.Opened  );
				}
			};
			// The field is assigned only after all five reads. Assigning it first would make each
			// getter read from its own unset slot instead of from the native object.
			__VCL_TMP_Storage__ = VCL_VARSTORAGE_OBJECT;
		};
		base.VCL_PopulateStorage(InvalidateHandle);
	}

	/// <summary>
	/// Does nothing here unless a native handle exists. In that case it rebuilds the handle-bound
	/// children against fresh native sub-handles, replays buffered settings, rechecks the Stopped
	/// hookup, and then calls the base in all cases.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if(( this.Get_Own_Handle() != 0 ))
		{
			// Each read-only child is detached and rebuilt from the sub-handle the native object
			// now reports. The previous wrapper is passed in as the third argument.
			Remove_VCL_Child( __m_VCL_AspectRatio );
			__m_VCL_AspectRatio = new Ixvotix.VideoLab.BasicAspectRatio( this, Ixvotix.VideoLab.Native.TVLDSCapture.GetAspectRatio( this.Get_Own_Handle() ), this.__m_VCL_AspectRatio );
			Remove_VCL_Child( __m_VCL_Interlacing );
			__m_VCL_Interlacing = new Ixvotix.VideoLab.DSVideoInterlacing( this, Ixvotix.VideoLab.Native.TVLDSCapture.GetInterlacing( this.Get_Own_Handle() ), this.__m_VCL_Interlacing );
			Remove_VCL_Child( __m_VCL_DigitalVideo );
			__m_VCL_DigitalVideo = new Ixvotix.VideoLab.DSDigitalVideo( this, Ixvotix.VideoLab.Native.TVLDSCapture.GetVC_DigitalVideo( this.Get_Own_Handle() ), this.__m_VCL_DigitalVideo );
			Remove_VCL_Child( __m_VCL_VideoModes );
			__m_VCL_VideoModes = new Ixvotix.VideoLab.VideoModes( this, Ixvotix.VideoLab.Native.TVLDSCapture.GetVC_VideoModes( this.Get_Own_Handle() ), this.__m_VCL_VideoModes );
			Remove_VCL_Child( __m_VCL_CrossbarDialogs );
			__m_VCL_CrossbarDialogs = new Ixvotix.AudioLab.DSCrossbarDialogs( this, Ixvotix.VideoLab.Native.TVLDSCapture.GetVC_CrossbarDialogs( this.Get_Own_Handle() ), this.__m_VCL_CrossbarDialogs );
			if(( __VCL_TMP_Storage__ != null ))
			{
				__T_VCL_TMP_STORAGE__ VCL_VARSTORAGE_OBJECT = __VCL_TMP_Storage__;
				// The field is cleared before replaying. Each setter sees a non-zero handle and
				// null storage and writes to the native object; otherwise the values would just go
				// back into the storage.
				__VCL_TMP_Storage__ = null;
				// Only assigned slots are written, so a property never set while unopened keeps
				// whatever value the native object already has.
				if(( VCL_VARSTORAGE_OBJECT.Enabled.IsAssigned() ))
				{
					this.Enabled = VCL_VARSTORAGE_OBJECT.Enabled.Get();
				};
				if(( VCL_VARSTORAGE_OBJECT.VideoFormat.IsAssigned() ))
				{
					this.VideoFormat = VCL_VARSTORAGE_OBJECT.VideoFormat.Get();
				};
				if(( VCL_VARSTORAGE_OBJECT.DVResolution.IsAssigned() ))
				{
					this.DVResolution = VCL_VARSTORAGE_OBJECT.DVResolution.Get();
				};
				if(( VCL_VARSTORAGE_OBJECT.UseHardwareCompression.IsAssigned() ))
				{
					this.UseHardwareCompression = VCL_VARSTORAGE_OBJECT.UseHardwareCompression.Get();
				};
				// Opened is replayed last, after Enabled and the format and compression settings
				// have been written.
				if(( VCL_VARSTORAGE_OBJECT.Opened.IsAssigned() ))
				{
					this.Opened = VCL_VARSTORAGE_OBJECT.Opened.Get();
				};
				{
					System.IDisposable VCL_TEMP_DISPOSABLE = (VCL_VARSTORAGE_OBJECT as System.IDisposable);
					if( VCL_TEMP_DISPOSABLE != null )
					{
						VCL_TEMP_DISPOSABLE.Dispose();
					}
				};
			};
			// Passes the current handler list again now that a real handle exists, covering
			// handlers added while the handle was 0.
			this.__m_VCL_OnStopDispatch.CheckReff( this.Get_Own_Handle(), "OnStop", this.__m_VCL_OnStop );
		};
		base.VCL_PopulateFromStorage();
	}

	/// <summary>
	/// The setter detaches the current child, then stores a new wrapper built from the assigned
	/// value. All the nested-setting properties below follow this pattern.
	/// </summary>
	private Ixvotix.VideoLab.DSVideoPreview __m_VCL_VideoPreview;
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("Controls the video preview.")]
	[Browsable(true)]
	public Ixvotix.VideoLab.DSVideoPreview VideoPreview
	{
		get
		{
			return __m_VCL_VideoPreview;
		}
		// Remove_VCL_Child must run before the field is overwritten; once replaced, the old child
		// can no longer be reached for detaching.
		set
		{
			Remove_VCL_Child( __m_VCL_VideoPreview );
			this.__m_VCL_VideoPreview = new Ixvotix.VideoLab.DSVideoPreview( this, "VideoPreview", value );
		}
	}

	/// <summary>
	/// Same replace pattern as VideoPreview: detach the old wrapper, then build a new one named
	/// "AudioPreview" from the assigned value.
	/// </summary>
	private Ixvotix.VideoLab.DSAudioPreview __m_VCL_AudioPreview;
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("Enables Audio Preview.")]
	[Browsable(true)]
	public Ixvotix.VideoLab.DSAudioPreview AudioPreview
	{
		get
		{
			return __m_VCL_AudioPreview;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_AudioPreview );
			this.__m_VCL_AudioPreview = new Ixvotix.VideoLab.DSAudioPreview( this, "AudioPreview", value );
		}
	}

	/// <summary>
	/// Frame size settings. Assignment detaches the old wrapper and builds a new OptionalVideoSize
	/// from the value.
	/// </summary>
	private Ixvotix.VideoLab.OptionalVideoSize __m_VCL_VideoSize;
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("Desired video frame size.")]
	[Browsable(true)]
	public Ixvotix.VideoLab.OptionalVideoSize VideoSize
	{
		get
		{
			return __m_VCL_VideoSize;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_VideoSize );
			this.__m_VCL_VideoSize = new Ixvotix.VideoLab.OptionalVideoSize( this, "VideoSize", value );
		}
	}

	/// <summary>
	/// Frame rate settings, replaced as a whole on assignment rather than edited in place.
	/// </summary>
	private Ixvotix.VideoLab.CaptureFrameRate __m_VCL_FrameRate;
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("Capture Frame Rate.")]
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[Browsable(true)]
	public Ixvotix.VideoLab.CaptureFrameRate FrameRate
	{
		get
		{
			return __m_VCL_FrameRate;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_FrameRate );
			this.__m_VCL_FrameRate = new Ixvotix.VideoLab.CaptureFrameRate( this, "FrameRate", value );
		}
	}

	/// <summary>
	/// Uses the AudioLab type, so it shares its class with other audio components. It is replaced
	/// the same way on assignment.
	/// </summary>
	private Ixvotix.AudioLab.AudioFormatBasic __m_VCL_AudioFormat;
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("Specifies the desired audio capture format.")]
	[Browsable(true)]
	public Ixvotix.AudioLab.AudioFormatBasic AudioFormat
	{
		get
		{
			return __m_VCL_AudioFormat;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_AudioFormat );
			this.__m_VCL_AudioFormat = new Ixvotix.AudioLab.AudioFormatBasic( this, "AudioFormat", value );
		}
	}

	/// <summary>
	/// Tuner settings child, detached and rebuilt from the assigned value on each set.
	/// </summary>
	private Ixvotix.VideoLab.DSTVTuner __m_VCL_TVTuner;
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("TV Tuner settings.")]
	[Browsable(true)]
	public Ixvotix.VideoLab.DSTVTuner TVTuner
	{
		get
		{
			return __m_VCL_TVTuner;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_TVTuner );
			this.__m_VCL_TVTuner = new Ixvotix.VideoLab.DSTVTuner( this, "TVTuner", value );
		}
	}

	/// <summary>
	/// Caption settings child. The captions themselves leave through CaptionOutputPin.
	/// </summary>
	private Ixvotix.VideoLab.ClosedCaptions __m_VCL_ClosedCaptions;
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("Closed Caption settings.")]
	[Browsable(true)]
	public Ixvotix.VideoLab.ClosedCaptions ClosedCaptions
	{
		get
		{
			return __m_VCL_ClosedCaptions;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_ClosedCaptions );
			this.__m_VCL_ClosedCaptions = new Ixvotix.VideoLab.ClosedCaptions( this, "ClosedCaptions", value );
		}
	}

	/// <summary>
	/// Device selection for video. The assigned value is wrapped in a new DSVideoCaptureDevice
	/// named "VideoCaptureDevice".
	/// </summary>
	private Ixvotix.VideoLab.DSVideoCaptureDevice __m_VCL_VideoCaptureDevice;
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("Desired video input device(s).")]
	[Browsable(true)]
	public Ixvotix.VideoLab.DSVideoCaptureDevice VideoCaptureDevice
	{
		get
		{
			return __m_VCL_VideoCaptureDevice;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_VideoCaptureDevice );
			this.__m_VCL_VideoCaptureDevice = new Ixvotix.VideoLab.DSVideoCaptureDevice( this, "VideoCaptureDevice", value );
		}
	}

	/// <summary>
	/// Audio device selection counterpart of VideoCaptureDevice.
	/// </summary>
	private Ixvotix.VideoLab.DSVLAudioCaptureDevice __m_VCL_AudioCaptureDevice;
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("Desired audio input device(s).")]
	[Browsable(true)]
	public Ixvotix.VideoLab.DSVLAudioCaptureDevice AudioCaptureDevice
	{
		get
		{
			return __m_VCL_AudioCaptureDevice;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_AudioCaptureDevice );
			this.__m_VCL_AudioCaptureDevice = new Ixvotix.VideoLab.DSVLAudioCaptureDevice( this, "AudioCaptureDevice", value );
		}
	}

	/// <summary>
	/// VideoSources and AudioSources share the DSSwitches type and differ only in field and name
	/// string.
	/// </summary>
	private Ixvotix.AudioLab.DSSwitches __m_VCL_VideoSources;
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("List of video capture sources.")]
	[Browsable(true)]
	public Ixvotix.AudioLab.DSSwitches VideoSources
	{
		get
		{
			return __m_VCL_VideoSources;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_VideoSources );
			this.__m_VCL_VideoSources = new Ixvotix.AudioLab.DSSwitches( this, "VideoSources", value );
		}
	}

	private Ixvotix.AudioLab.DSSwitches __m_VCL_AudioSources;
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("List of audio capture sources.")]
	[Browsable(true)]
	public Ixvotix.AudioLab.DSSwitches AudioSources
	{
		get
		{
			return __m_VCL_AudioSources;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_AudioSources );
			this.__m_VCL_AudioSources = new Ixvotix.AudioLab.DSSwitches( this, "AudioSources", value );
		}
	}

	/// <summary>
	/// Picture adjustment child, replaced through the same detach-then-rebuild setter.
	/// </summary>
	private Ixvotix.VideoLab.DSAdjustment __m_VCL_Adjustment;
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("Adjustments for the picture quality.")]
	[Browsable(true)]
	public Ixvotix.VideoLab.DSAdjustment Adjustment
	{
		get
		{
			return __m_VCL_Adjustment;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Adjustment );
			this.__m_VCL_Adjustment = new Ixvotix.VideoLab.DSAdjustment( this, "Adjustment", value );
		}
	}

	/// <summary>
	/// Graph settings child. Like the others, _VCL_InitializeDefaults creates it, so it is non-null
	/// after construction.
	/// </summary>
	private Ixvotix.VideoLab.DSCaptureGraph __m_VCL_Graph;
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Description("The DirectShow Graph.")]
	[Browsable(true)]
	public Ixvotix.VideoLab.DSCaptureGraph Graph
	{
		get
		{
			return __m_VCL_Graph;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_Graph );
			this.__m_VCL_Graph = new Ixvotix.VideoLab.DSCaptureGraph( this, "Graph", value );
		}
	}

	/// <summary>
	/// Read-only and hidden from the designer. The wrapper is bound to a native sub-handle from
	/// GetAspectRatio, or to 0 when no handle exists, and is rebuilt in VCL_PopulateFromStorage.
	/// </summary>
	private Ixvotix.VideoLab.BasicAspectRatio __m_VCL_AspectRatio;
	[Description("Returns information about the video aspect ratio.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
	[Browsable(false)]
	public Ixvotix.VideoLab.BasicAspectRatio AspectRatio
	{
		get
		{
			return __m_VCL_AspectRatio;
		}
	}

	/// <summary>
	/// Bound like AspectRatio, through GetInterlacing, and rebuilt whenever the native handle
	/// appears.
	/// </summary>
	private Ixvotix.VideoLab.DSVideoInterlacing __m_VCL_Interlacing;
	[Description("Returns information about the video interlacing.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
	[Browsable(false)]
	public Ixvotix.VideoLab.DSVideoInterlacing Interlacing
	{
		get
		{
			return __m_VCL_Interlacing;
		}
	}

	/// <summary>
	/// Unlike the other handle-bound children, this one has a setter. It binds the new wrapper to
	/// the native DV sub-handle when a handle exists and to 0 otherwise, passing the assigned value
	/// in both cases.
	/// </summary>
	private Ixvotix.VideoLab.DSDigitalVideo __m_VCL_DigitalVideo;
	[Description("Digital Video (DV) settings.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
	[Browsable(false)]
	public Ixvotix.VideoLab.DSDigitalVideo DigitalVideo
	{
		get
		{
			return __m_VCL_DigitalVideo;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_DigitalVideo );
			if(( this.Get_Own_Handle() != 0 ))
			{
				this.__m_VCL_DigitalVideo = new Ixvotix.VideoLab.DSDigitalVideo( this, Ixvotix.VideoLab.Native.TVLDSCapture.GetVC_DigitalVideo( this.Get_Own_Handle() ), value );
			}
			else
			{
				this.__m_VCL_DigitalVideo = new Ixvotix.VideoLab.DSDigitalVideo( this, 0, value );
			};
		}
	}

	/// <summary>
	/// Read-only list bound to GetVC_VideoModes. With no handle it is built against sub-handle 0.
	/// </summary>
	private Ixvotix.VideoLab.VideoModes __m_VCL_VideoModes;
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
	[Description("List of supported video modes by the device.")]
	[Browsable(false)]
	public Ixvotix.VideoLab.VideoModes VideoModes
	{
		get
		{
			return __m_VCL_VideoModes;
		}
	}

	/// <summary>
	/// Read-only, built against GetVC_CrossbarDialogs or 0, and rebuilt in VCL_PopulateFromStorage.
	/// </summary>
	private Ixvotix.AudioLab.DSCrossbarDialogs __m_VCL_CrossbarDialogs;
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
	[Description("List of Crossbar dialogs.")]
	[Browsable(false)]
	public Ixvotix.AudioLab.DSCrossbarDialogs CrossbarDialogs
	{
		get
		{
			return __m_VCL_CrossbarDialogs;
		}
	}

	/// <summary>
	/// Reads check pending storage first, then the native object, and finally fall back to true,
	/// matching DefaultValue(true). Example: on a component with no handle, setting false creates
	/// storage and sets the slot. Reads then return false until VCL_PopulateFromStorage sends it to
	/// the native side.
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[Description("Enables/Disables the capture.")]
	[DefaultValue( true )]
	[Browsable(true)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	public bool Enabled
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool VCL_HS;
			if(( this.__VCL_TMP_Storage__ != null ))
			{
				VCL_HS = this.__VCL_TMP_Storage__.Enabled.Get();
			}
			else
			{if(( this.Get_Own_Handle() != 0 ))
			{
				 VCL_HS = Ixvotix.VideoLab.Native.TVLDSCapture.GetEnabled( this.Get_Own_Handle() );
			}
			else
			{
				 // Reached only when there is neither storage nor a handle, so nothing has been
				 // written yet.
				 VCL_HS = true;
			};
			};
			return VCL_HS;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// With no handle and no storage, storage is created on demand so the value is kept.
			// With a handle and no storage, the value goes straight to SetEnabled.
			if(( (this.Get_Own_Handle() == 0) && ( this.__VCL_TMP_Storage__ == null ) ))
			{
				this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			};
			if(( this.__VCL_TMP_Storage__ != null ))
			{
				this.__VCL_TMP_Storage__.Enabled.Set( value );
			}
			else
			{
				Ixvotix.VideoLab.Native.TVLDSCapture.SetEnabled( this.Get_Own_Handle(), value );
			};
		}
	}

	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[Description("Desired capture video format - RGB or YUY2.")]
	[DefaultValue( Ixvotix.VideoLab.VideoFormat.RGB )]
	[Browsable(true)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	

	public Ixvotix.VideoLab.VideoFormat VideoFormat
	{
		// The enum is sent as its numeric value to an integer property looked up by name, so
		// renumbering VideoFormat members changes what the native side receives.
		get
		{
			// Pending storage wins over the native value, even when a handle exists, until
			// VCL_PopulateFromStorage clears it.
			if(( this.__VCL_TMP_Storage__ != null ))
			{
				return this.__VCL_TMP_Storage__.VideoFormat.Get();
			};
			if(( this.Get_Own_Handle() != 0 ))
			{
				// The handle test uses Get_Own_Handle, but the property access goes through
				// Get_VCL_Handle with the property name "VideoFormat".
				return (Ixvotix.VideoLab.VideoFormat)Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "VideoFormat" );
			};
			// The same value as the DefaultValue attribute, so an untouched component reads as
			// RGB.
			return Ixvotix.VideoLab.VideoFormat.RGB;
		}
		set
		{
			if(( (this.Get_Own_Handle() == 0) && ( this.__VCL_TMP_Storage__ == null ) ))
			{
				this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			};
			if(( this.__VCL_TMP_Storage__ != null ))
			{
				this.__VCL_TMP_Storage__.VideoFormat.Set( value );
			}
			else
			{
				    Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "VideoFormat", (int)value );
			};
		}
	}

	/// <summary>
	/// Follows the same storage, native, default chain as VideoFormat, read and written as an
	/// integer named "DVResolution".
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[Description("Specifies the desired DV resolution.")]
	[DefaultValue( Ixvotix.VideoLab.DSDVInResolution.dvresFull )]
	[Browsable(true)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	public Ixvotix.VideoLab.DSDVInResolution DVResolution
	{
		get
		{
			if(( this.__VCL_TMP_Storage__ != null ))
			{
				return this.__VCL_TMP_Storage__.DVResolution.Get();
			};
			if(( this.Get_Own_Handle() != 0 ))
			{
				return (Ixvotix.VideoLab.DSDVInResolution)Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "DVResolution" );
			};
			// Matches DefaultValue(dvresFull) for the no-storage, no-handle case.
			return Ixvotix.VideoLab.DSDVInResolution.dvresFull;
		}
		set
		{
			if(( (this.Get_Own_Handle() == 0) && ( this.__VCL_TMP_Storage__ == null ) ))
			{
				this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			};
			if(( this.__VCL_TMP_Storage__ != null ))
			{
				this.__VCL_TMP_Storage__.DVResolution.Set( value );
			}
			else
			{
				    Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "DVResolution", (int)value );
			};
		}
	}

	/// <summary>
	/// Kept natively as an integer property. Any non-zero value reads as true, so a native 2 reads
	/// as true, while writes send exactly 1 or 0. With no handle and no storage the value is false,
	/// matching DefaultValue(false).
	/// </summary>
	[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
	[Description("Specifies if the device should use hardware compression if available.")]
	[DefaultValue(false)]
	[Browsable(true)]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	

	public bool UseHardwareCompression
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool VCL_HS;
			if(( this.__VCL_TMP_Storage__ != null ))
			{
				VCL_HS = this.__VCL_TMP_Storage__.UseHardwareCompression.Get();
			}
			else
			{if(( this.Get_Own_Handle() != 0 ))
			{
				 VCL_HS = (Vcl.Native.Access.VCL_GetIntegerProperty( this.Get_VCL_Handle(), "UseHardwareCompression" ) != 0);
			}
			else
			{
				 VCL_HS = false;
			};
			};
			return VCL_HS;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if(( (this.Get_Own_Handle() == 0) && ( this.__VCL_TMP_Storage__ == null ) ))
			{
				this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			};
			if(( this.__VCL_TMP_Storage__ != null ))
			{
				this.__VCL_TMP_Storage__.UseHardwareCompression.Set( value );
			}
			else
			{
				    Vcl.Native.Access.VCL_SetIntegerProperty( this.Get_VCL_Handle(), "UseHardwareCompression", (value ? 1 : 0) );
			};
		}
	}

	/// <summary>
	/// Neither buffered nor cached: each read calls the native getter with the current handle,
	/// which may be 0.
	/// </summary>
	[Description("Returns the Height of the video frame.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
	[Browsable(false)]
	public int Height
	{
		get
		{
			int VCL_HS;
			VCL_HS = Ixvotix.VideoLab.Native.TVLDSCapture.GetHeight(  Get_Own_Handle() );
			return VCL_HS;
		}
	}

	/// <summary>
	/// Like Height, queried natively on every read. The native result is cast to int.
	/// </summary>
	[Description("Returns the Width of the video frame.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
	[Browsable(false)]
	public int Width
	{
		get
		{
			int VCL_Result;
			VCL_Result = (int)Ixvotix.VideoLab.Native.TVLDSCapture.GetWidth(  Get_Own_Handle() );
			return VCL_Result;
		}
	}

	/// <summary>
	/// Read natively on every access and widened to long. No storage fallback exists.
	/// </summary>
	[Description("Returns the period between the video frames.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
	[Browsable(false)]
	public long FramePeriod
	{
		get
		{
			long VCL_Result;
			VCL_Result = (long)Ixvotix.VideoLab.Native.TVLDSCapture.GetFramePeriod(  Get_Own_Handle() );
			return VCL_Result;
		}
	}

	/// <summary>
	/// Returns the format the native side reports at the time of the call. It is hidden from the
	/// designer.
	/// </summary>
	[Description("Returns information about the running audio format during the capture.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
	[Browsable(false)]
	public Ixvotix.AudioLab.WaveFormatExtensible RunningAudioFormat
	{
		get
		{
			Ixvotix.AudioLab.WaveFormatExtensible VCL_WResult;
			VCL_WResult = Ixvotix.VideoLab.Native.TVLDSCapture.GetWaveFormat(  Get_Own_Handle() );
			return VCL_WResult;
		}
	}

	/// <summary>
	/// A direct native query on each read, with no default for a component without a handle.
	/// </summary>
	[Description("Closed Captions available.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
	[Browsable(false)]
	public bool CaptionsAvailable
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool VCL_Result;
			VCL_Result = (bool)Ixvotix.VideoLab.Native.TVLDSCapture.GetCCAvailable(  Get_Own_Handle() );
			return VCL_Result;
		}
	}

	/// <summary>
	/// Buffered like Enabled. With neither storage nor handle the value is false. A true held in
	/// storage is applied last in VCL_PopulateFromStorage.
	/// </summary>
	[Description("Returns True if the device is opened.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
	[Browsable(false)]
	public bool Opened
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool VCL_HS;
			if(( this.__VCL_TMP_Storage__ != null ))
			{
				VCL_HS = this.__VCL_TMP_Storage__.Opened.Get();
			}
			else
			{if(( this.Get_Own_Handle() != 0 ))
			{
				 VCL_HS = Ixvotix.VideoLab.Native.TVLDSCapture.GetVC_Opened( this.Get_Own_Handle() );
			}
			else
			{
				 VCL_HS = false;
			};
			};
			return VCL_HS;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if(( (this.Get_Own_Handle() == 0) && ( this.__VCL_TMP_Storage__ == null ) ))
			{
				this.__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			};
			if(( this.__VCL_TMP_Storage__ != null ))
			{
				this.__VCL_TMP_Storage__.Opened.Set( value );
			}
			else
			{
				// Writing to Opened goes through SetOpened, not through Open or Close.
				Ixvotix.VideoLab.Native.TVLDSCapture.SetOpened( this.Get_Own_Handle(), value );
			};
		}
	}

	/// <summary>
	/// Returned straight from the native call each time. The values are DSCaptureDialogs sets that
	/// can be checked before calling ShowVideoDialog.
	/// </summary>
	[Description("Set of available video dialogs.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
	[Browsable(false)]
	public Ixvotix.VideoLab.DSCaptureDialogs AvailableVideoDialogs
	{
		get
		{
			Ixvotix.VideoLab.DSCaptureDialogs VCL_WResult;
			VCL_WResult = Ixvotix.VideoLab.Native.TVLDSCapture.GetVC_AvailableVideoDialogs(  Get_Own_Handle() );
			return VCL_WResult;
		}
	}

	/// <summary>
	/// Audio counterpart of AvailableVideoDialogs, queried the same way.
	/// </summary>
	[Description("Set of available audio dialogs.")]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]	
	[Browsable(false)]
	public Ixvotix.VideoLab.DSCaptureDialogs AvailableAudioDialogs
	{
		get
		{
			Ixvotix.VideoLab.DSCaptureDialogs VCL_WResult;
			VCL_WResult = Ixvotix.VideoLab.Native.TVLDSCapture.GetVC_AvailableAudioDialogs(  Get_Own_Handle() );
			return VCL_WResult;
		}
	}

	/// <summary>
	/// Designer-serialized but not browsable. On assignment, a non-null value is told its owner is
	/// this component; null is stored without any call.
	/// </summary>
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]	
	[Browsable(false)]
	public override Vcl.VclBinaryData InternalData
	{
		get
		{
			return fBinaryData;
		}
		set
		{
			fBinaryData = value;
			if(( fBinaryData != null ))
			{
				fBinaryData.SetOwner( this );
			};
		}
	}

	/// <summary>
	/// Returns the native result of opening the device. Unlike the Opened setter, it has no storage
	/// path and needs a handle.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool Open()
	{
		bool VCL_Result;
		VCL_Result = Ixvotix.VideoLab.Native.TVLDSCapture.Open(  Get_Own_Handle() );
		return VCL_Result;
	}

	/// <summary>
	/// Passes straight to the native Close for the current handle.
	/// </summary>
	public void Close()
	{
		Ixvotix.VideoLab.Native.TVLDSCapture.Close(  Get_Own_Handle() );
	}

	/// <summary>
	/// Start and Stop are plain native pass-throughs. Stopped handlers are reached through the
	/// OnStop dispatcher, not from these methods.
	/// </summary>
	public void Start()
	{
		Ixvotix.VideoLab.Native.TVLDSCapture.Start(  Get_Own_Handle() );
	}

	public void Stop()
	{
		Ixvotix.VideoLab.Native.TVLDSCapture.Stop(  Get_Own_Handle() );
	}

	/// <summary>
	/// Returns the native result. The DialogType parameter uses the VideoLab dialog enum.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool ShowVideoDialog( Ixvotix.VideoLab.DSCaptureDialog DialogType)
	{
		bool VCL_Result;
		VCL_Result = Ixvotix.VideoLab.Native.TVLDSCapture.ShowVideoDialog(  Get_Own_Handle(), DialogType );
		return VCL_Result;
	}

	/// <summary>
	/// Takes the AudioLab DSCaptureDialog enum, not the VideoLab one used by ShowVideoDialog.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public bool ShowAudioDialog( Ixvotix.AudioLab.DSCaptureDialog DialogType)
	{
		bool VCL_Result;
		VCL_Result = Ixvotix.VideoLab.Native.TVLDSCapture.ShowAudioDialog(  Get_Own_Handle(), DialogType );
		return VCL_Result;
	}

	/// <summary>
	/// Registers the same four pins created in _VCL_InitializeDefaults, then lets the base register
	/// its own.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( CaptionOutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
		base._VCL_RegisterPins();
	}

	/// <summary>
	/// Mirror of _VCL_RegisterPins: the four pins are reported deleted before the base runs.
	/// </summary>
	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( CaptionOutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioOutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
		base._VCL_UnRegisterPins();
	}

	/// <summary>
	/// Drops pending storage without replaying it, so any buffered values are lost. It then repeats
	/// the call on each child wrapper and finally on the base. The children must already exist,
	/// which _VCL_InitializeDefaults ensures.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if(( __VCL_TMP_Storage__ != null ))
		{
			{
				System.IDisposable VCL_TEMP_DISPOSABLE = (__VCL_TMP_Storage__ as System.IDisposable);
				if( VCL_TEMP_DISPOSABLE != null )
				{
					VCL_TEMP_DISPOSABLE.Dispose();
				}
			}
			__VCL_TMP_Storage__ = null;
		}

		__m_VCL_VideoPreview.VCL_DestroyIntStorge();
		__m_VCL_AudioPreview.VCL_DestroyIntStorge();
		__m_VCL_VideoSize.VCL_DestroyIntStorge();
		__m_VCL_FrameRate.VCL_DestroyIntStorge();
		__m_VCL_AudioFormat.VCL_DestroyIntStorge();
		__m_VCL_TVTuner.VCL_DestroyIntStorge();
		__m_VCL_ClosedCaptions.VCL_DestroyIntStorge();
		__m_VCL_VideoCaptureDevice.VCL_DestroyIntStorge();
		__m_VCL_AudioCaptureDevice.VCL_DestroyIntStorge();
		__m_VCL_VideoSources.VCL_DestroyIntStorge();
		__m_VCL_AudioSources.VCL_DestroyIntStorge();
		__m_VCL_Adjustment.VCL_DestroyIntStorge();
		__m_VCL_Graph.VCL_DestroyIntStorge();
		__m_VCL_AspectRatio.VCL_DestroyIntStorge();
		__m_VCL_Interlacing.VCL_DestroyIntStorge();
		__m_VCL_DigitalVideo.VCL_DestroyIntStorge();
		__m_VCL_VideoModes.VCL_DestroyIntStorge();
		__m_VCL_CrossbarDialogs.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}


	/// <summary>
	/// Acts only when m_InUpdate is 0. It reruns initialization with Opened false, so OpenVcl runs
	/// and the child wrappers are rebuilt. Unless called from AddRange, pending storage is then
	/// discarded throughout.
	/// </summary>
	public override void MakeVCLInstance([MarshalAs(UnmanagedType.U1)] bool FromAddRange)
	{
		if(( this.m_InUpdate == 0 ))
		{
			this._VCL_InitializeDefaults(false, false);
			if(( FromAddRange == false ))
			{
				VCL_DestroyIntStorge();
			};
		}
	}

	/// <summary>
	/// The Opened parameter here means the native instance already exists: true skips OpenVcl,
	/// false opens a "TVLDSCapture" instance.
	/// </summary>
	protected void _VCL_InitializeDefaults([MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened)
	{
		// The native library is loaded first, because OpenVcl and the native getters used below
		// depend on it.
		VideoLab.Native.TVLDSCapture._LoagVCLLibrary_();
		if(( Opened == false ))
		{
			// Trace of the last argument: runtime construction through the container constructor
			// has m_FromDesignMode false and m_InUpdate 1, giving false. Any design-mode case or
			// an m_InUpdate of 0 gives true.
			base.OpenVcl( "TVLDSCapture", FormInitSection, !((this.m_FromDesignMode == false) && ( this.m_InUpdate != 0 )) );
		};
		// A fresh dispatcher is made on each call, replacing any previous one.
		this.__m_VCL_OnStopDispatch = new VideoLab.Native.VLDSCapture._EventHandler_( this );
		// The pins are created without a source value and registered immediately, so they exist
		// before any child or base initialization runs.
		this.__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_OutputPin );
		this.__m_VCL_CaptionOutputPin = new OpenWire.Proxy.SourcePin( this, "CaptionOutputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_CaptionOutputPin );
		this.__m_VCL_AudioOutputPin = new OpenWire.Proxy.SourcePin( this, "AudioOutputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_AudioOutputPin );
		this.__m_VCL_EnablePin = new OpenWire.Proxy.StatePin( this, "EnablePin" );
		OpenWire.Proxy.Pin.OWPinRegister( __m_VCL_EnablePin );
		// Each child is detached before being replaced, so a second call does not leave old
		// children attached. The new preview takes over the old one's dock, which only the
		// wrapper holds, and the old one leaves the dock's links.
		__m_VCL_VideoPreview?.PreviewDock?._RemoveCompLink( __m_VCL_VideoPreview );
		Remove_VCL_Child( __m_VCL_VideoPreview );
		// Only VideoPreview is rebuilt with its predecessor passed in. The other configurable
		// children below are created fresh from their names.
		this.__m_VCL_VideoPreview = new Ixvotix.VideoLab.DSVideoPreview( this, "VideoPreview", __m_VCL_VideoPreview );
		Remove_VCL_Child( __m_VCL_AudioPreview );
		this.__m_VCL_AudioPreview = new Ixvotix.VideoLab.DSAudioPreview( this, "AudioPreview" );
		Remove_VCL_Child( __m_VCL_VideoSize );
		this.__m_VCL_VideoSize = new Ixvotix.VideoLab.OptionalVideoSize( this, "VideoSize" );
		Remove_VCL_Child( __m_VCL_FrameRate );
		this.__m_VCL_FrameRate = new Ixvotix.VideoLab.CaptureFrameRate( this, "FrameRate" );
		Remove_VCL_Child( __m_VCL_AudioFormat );
		this.__m_VCL_AudioFormat = new Ixvotix.AudioLab.AudioFormatBasic( this, "AudioFormat" );
		Remove_VCL_Child( __m_VCL_TVTuner );
		this.__m_VCL_TVTuner = new Ixvotix.VideoLab.DSTVTuner( this, "TVTuner" );
		Remove_VCL_Child( __m_VCL_ClosedCaptions );
		this.__m_VCL_ClosedCaptions = new Ixvotix.VideoLab.ClosedCaptions( this, "ClosedCaptions" );
		Remove_VCL_Child( __m_VCL_VideoCaptureDevice );
		this.__m_VCL_VideoCaptureDevice = new Ixvotix.VideoLab.DSVideoCaptureDevice( this, "VideoCaptureDevice" );
		Remove_VCL_Child( __m_VCL_AudioCaptureDevice );
		this.__m_VCL_AudioCaptureDevice = new Ixvotix.VideoLab.DSVLAudioCaptureDevice( this, "AudioCaptureDevice" );
		Remove_VCL_Child( __m_VCL_VideoSources );
		this.__m_VCL_VideoSources = new Ixvotix.AudioLab.DSSwitches( this, "VideoSources" );
		Remove_VCL_Child( __m_VCL_AudioSources );
		this.__m_VCL_AudioSources = new Ixvotix.AudioLab.DSSwitches( this, "AudioSources" );
		Remove_VCL_Child( __m_VCL_Adjustment );
		this.__m_VCL_Adjustment = new Ixvotix.VideoLab.DSAdjustment( this, "Adjustment" );
		Remove_VCL_Child( __m_VCL_Graph );
		this.__m_VCL_Graph = new Ixvotix.VideoLab.DSCaptureGraph( this, "Graph" );
		Remove_VCL_Child( __m_VCL_AspectRatio );
		// Each handle-bound child checks the handle separately. Without one it is created against
		// sub-handle 0 and rebound later in VCL_PopulateFromStorage.
		if(( this.Get_Own_Handle() != 0 ))
		{
			this.__m_VCL_AspectRatio = new Ixvotix.VideoLab.BasicAspectRatio( this, Ixvotix.VideoLab.Native.TVLDSCapture.GetAspectRatio( this.Get_Own_Handle() ) );
		}
		else
		{
			this.__m_VCL_AspectRatio = new Ixvotix.VideoLab.BasicAspectRatio( this, 0 );
		};
		Remove_VCL_Child( __m_VCL_Interlacing );
		if(( this.Get_Own_Handle() != 0 ))
		{
			this.__m_VCL_Interlacing = new Ixvotix.VideoLab.DSVideoInterlacing( this, Ixvotix.VideoLab.Native.TVLDSCapture.GetInterlacing( this.Get_Own_Handle() ) );
		}
		else
		{
			this.__m_VCL_Interlacing = new Ixvotix.VideoLab.DSVideoInterlacing( this, 0 );
		};
		Remove_VCL_Child( __m_VCL_DigitalVideo );
		if(( this.Get_Own_Handle() != 0 ))
		{
			// The previous DigitalVideo wrapper is passed on only in the handle branch. Without a
			// handle a plain new wrapper is created.
			this.__m_VCL_DigitalVideo = new Ixvotix.VideoLab.DSDigitalVideo( this, Ixvotix.VideoLab.Native.TVLDSCapture.GetVC_DigitalVideo( this.Get_Own_Handle() ), __m_VCL_DigitalVideo );
		}
		else
		{
			this.__m_VCL_DigitalVideo = new Ixvotix.VideoLab.DSDigitalVideo( this, 0 );
		};
		Remove_VCL_Child( __m_VCL_VideoModes );
		if(( this.Get_Own_Handle() != 0 ))
		{
			this.__m_VCL_VideoModes = new Ixvotix.VideoLab.VideoModes( this, Ixvotix.VideoLab.Native.TVLDSCapture.GetVC_VideoModes( this.Get_Own_Handle() ) );
		}
		else
		{
			this.__m_VCL_VideoModes = new Ixvotix.VideoLab.VideoModes( this, 0 );
		};
		Remove_VCL_Child( __m_VCL_CrossbarDialogs );
		if(( this.Get_Own_Handle() != 0 ))
		{
			this.__m_VCL_CrossbarDialogs = new Ixvotix.AudioLab.DSCrossbarDialogs( this, Ixvotix.VideoLab.Native.TVLDSCapture.GetVC_CrossbarDialogs( this.Get_Own_Handle() ) );
		}
		else
		{
			this.__m_VCL_CrossbarDialogs = new Ixvotix.AudioLab.DSCrossbarDialogs( this, 0 );
		};
		// Called with true because this method has already done the opening, or chosen to skip it.
		base._VCL_InitializeDefaults( FormInitSection, true );
	}

	/// <summary>
	/// The third bool is not read. The constructor passes Opened true, so _VCL_InitializeDefaults
	/// skips OpenVcl.
	/// </summary>
	public DSCapture(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002)
		: base( root, FormInitSection, false )
	{
		bool VCL_OWNED = false;
		try
		{
		    // m_InUpdate stays raised during initialization. In _VCL_InitializeDefaults this
		    // changes the OpenVcl argument, and MakeVCLInstance does nothing while it is non-zero.
		    this.m_InUpdate = this.m_InUpdate + 1;
			_VCL_InitializeDefaults( root != null, true);
		    this.m_InUpdate = this.m_InUpdate - 1;
			VCL_OWNED = true;
		}
		finally
		{
			// base.Dispose is a non-virtual call, so if initialization throws, this class's
			// Dispose override and __dispose do not run on the half-built fields.
			if( VCL_OWNED == false )
				base.Dispose( true ); // sic! not this.Dispose()
		}
	}

	/// <summary>
	/// Same as the previous constructor except that Opened is false, so a native "TVLDSCapture"
	/// instance is opened during initialization.
	/// </summary>
	public DSCapture(System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection)
		: base( root, FormInitSection, false )
	{
		bool VCL_OWNED = false;
		try
		{
		    this.m_InUpdate = this.m_InUpdate + 1;
			_VCL_InitializeDefaults( root != null, false);
		    this.m_InUpdate = this.m_InUpdate - 1;
			VCL_OWNED = true;
		}
		finally
		{
			if( VCL_OWNED == false )
				base.Dispose( true ); // sic! not this.Dispose()
		}
	}

	/// <summary>
	/// No m_InUpdate bump here. FormInitSection is forwarded directly rather than derived from a
	/// root.
	/// </summary>
	public DSCapture([MarshalAs(UnmanagedType.U1)] bool FormInitSection)
		: base( FormInitSection ) 
	{
		bool VCL_OWNED = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false);
			VCL_OWNED = true;
		}
		finally
		{
			if( VCL_OWNED == false )
				base.Dispose( true ); // sic! not this.Dispose()
		}
	}

	/// <summary>
	/// FormInitSection is true exactly when a container was supplied.
	/// </summary>
	public DSCapture(System.ComponentModel.IContainer container)
		: base( container ) 
	{
		bool VCL_OWNED = false;
		try
		{
		    this.m_InUpdate = this.m_InUpdate + 1;
			_VCL_InitializeDefaults( container != null, false);
		    this.m_InUpdate = this.m_InUpdate - 1;
			VCL_OWNED = true;
		}
		finally
		{
			if( VCL_OWNED == false )
				base.Dispose( true ); // sic! not this.Dispose()
		}
	}

	/// <summary>
	/// The same shape as the container constructor, keyed on whether root is non-null.
	/// </summary>
	public DSCapture(System.ComponentModel.IComponent root)
		: base( root ) 
	{
		bool VCL_OWNED = false;
		try
		{
		    this.m_InUpdate = this.m_InUpdate + 1;
			_VCL_InitializeDefaults( root != null, false);
		    this.m_InUpdate = this.m_InUpdate - 1;
			VCL_OWNED = true;
		}
		finally
		{
			if( VCL_OWNED == false )
				base.Dispose( true ); // sic! not this.Dispose()
		}
	}


	/// <summary>
	/// The param argument is not read. The base gets 100 and initialization skips OpenVcl.
	/// </summary>
	public DSCapture(int param)
		: base( 100 ) 
	{
		bool VCL_OWNED = false;
		try
		{
			_VCL_InitializeDefaults( false, true);
			VCL_OWNED = true;
		}
		finally
		{
			if( VCL_OWNED == false )
				base.Dispose( true ); // sic! not this.Dispose()
		}
	}

	/// <summary>
	/// Also uses base(100), but with Opened false, so it opens the native instance during
	/// construction.
	/// </summary>
	public DSCapture()
		: base( 100 ) 
	{
		bool VCL_OWNED = false;
		try
		{
			_VCL_InitializeDefaults( false, false);
			VCL_OWNED = true;
		}
		finally
		{
			if( VCL_OWNED == false )
				base.Dispose( true ); // sic! not this.Dispose()
		}
	}


	/// <summary>
	/// With disposing true, the finally block makes the base disposal run even if __dispose throws.
	/// A finalizer-style call (false) skips __dispose entirely.
	/// </summary>
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if(( disposing ))
		{
				try
				{
					__dispose();
				}
				finally
				{
					base.Dispose( disposing );
				}
		}
		else
			base.Dispose( disposing );
	}

	private void __dispose()
	{
			// Returns early once m_IsDisposed is set, so disposing a second time does not delete
			// the pins again.
			if(( m_IsDisposed ))
			return;
		

		// The storage is disposed when possible but the field is not cleared here.
		if(( __VCL_TMP_Storage__ != null ))
		{
			{
				System.IDisposable VCL_TEMP_DISPOSABLE = (__VCL_TMP_Storage__ as System.IDisposable);
				if( VCL_TEMP_DISPOSABLE != null )
				{
					VCL_TEMP_DISPOSABLE.Dispose();
				}
			}
		}
		// The pins are reported deleted to OpenWire before they are disposed below.
		OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( CaptionOutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioOutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
		// Detaches the OnStop hookup for the current handle before the children and pins are
		// disposed.
		this.__m_VCL_OnStopDispatch.ClearReff( Get_Own_Handle(), "OnStop" );

		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_OutputPin as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_CaptionOutputPin as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_AudioOutputPin as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_EnablePin as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			// Children are disposed in field order, ending with CrossbarDialogs. The base disposal
			// runs afterwards from Dispose.
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_VideoPreview as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_AudioPreview as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_VideoSize as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_FrameRate as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_AudioFormat as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_TVTuner as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_ClosedCaptions as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_VideoCaptureDevice as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_AudioCaptureDevice as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_VideoSources as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_AudioSources as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_Adjustment as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_Graph as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_AspectRatio as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_Interlacing as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_DigitalVideo as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_VideoModes as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
		{
			System.IDisposable VCL_TEMP_DISPOSABLE = (__m_VCL_CrossbarDialogs as System.IDisposable);
			if( VCL_TEMP_DISPOSABLE != null )
			{
				VCL_TEMP_DISPOSABLE.Dispose();
			}
		}
	}
}
}
