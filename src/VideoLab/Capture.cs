/*
 * Wraps a native video capture object in a managed component, forwarding properties, methods and
 * events to it through a native handle. While no handle exists, property setters park values in a
 * temporary storage object, and getters read that storage first. VCL_PopulateFromStorage replays
 * the stored values once a handle is present. Events keep a managed multicast delegate and hand
 * each new combination to a dispatch object, keyed by the native event name. Every constructor
 * calls _VCL_InitializeDefaults, which creates the pins, option children and dispatchers; disposal
 * deletes the pins, clears the dispatchers and disposes the children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OpenWire;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Vcl;
using Ixvotix.VideoLab.Native;
using Ixvotix.VideoLab;
using System.ComponentModel.Design;
using Ixvotix.Design.VideoLabBasic;

namespace Ixvotix.VideoLab
{
//---------------------------------------------------------------------------
[DesignerAttribute(typeof(Ixvotix.Design.VideoLabBasic.LocalComponentDesigner))]
[TypeConverter(typeof(VCLCopmonentConverter))]
[Description("Captures Video from device.")]
[ToolboxItem(true), ToolboxBitmap(typeof(Capture))]
public class Capture : VclComponent
{
	/// <summary>
	/// Dispatch objects that link native events to the managed delegates below. They stay null
	/// until _VCL_InitializeDefaults creates them, so event accessors and VCL_PopulateFromStorage
	/// rely on a constructor having run it first.
	/// </summary>
	Ixvotix.VideoLab.Native.VLCapture._ErrorEvent_ __m_VCL_OnErrorDispatch = null;
	Ixvotix.VideoLab.Native.VLCapture._WarningEvent_ __m_VCL_OnWarningDispatch = null;
	Ixvotix.VideoLab.Native.VLCapture._CaptureStatusEvent_ __m_VCL_OnStatusDispatch = null;
	/// <summary>
	/// Pin wrappers exposed as OpenWire properties. Each setter replaces the wrapper rather than
	/// mutating it, and every replacement is registered again.
	/// </summary>
	OpenWire.Proxy.SourcePin __m_VCL_OutputPin = null;
	OpenWire.Proxy.SourcePin __m_VCL_AudioOutputPin = null;
	OpenWire.Proxy.StatePin __m_VCL_EnablePin = null;
	OpenWire.Proxy.SinkPin __m_VCL_VideoSourceDialogPin = null;
	OpenWire.Proxy.SinkPin __m_VCL_VideoFormatDialogPin = null;
	/// <summary>
	/// Combined managed handlers for each event. After every add or remove, the whole current
	/// delegate is handed to the matching dispatch object.
	/// </summary>
	SignalLab.ErrorEvent __m_VCL_OnError = null;
	SignalLab.WarningEvent __m_VCL_OnWarning = null;
	CaptureStatusEvent __m_VCL_OnStatus = null;
	/// <summary>
	/// Option child objects. A setter first detaches the old child with Remove_VCL_Child and then
	/// builds a new one, so two children with the same name never coexist.
	/// </summary>
	OptionalVideoSize __m_VCL_VideoSize = null;
	OptionalDefaultAudioFormat __m_VCL_AudioFormat = null;
	/// <summary>
	/// Buffer for the five handle-backed properties. Each VclTmpStorage slot records whether it was
	/// assigned, so only values that were actually set get replayed onto the native object.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public VclTmpStorage<int> DriverIndex;
		public VclTmpStorage<string> DriverName;
		public VclTmpStorage<bool> Enabled;
		public VclTmpStorage<int> FramesPerSecond;
		public VclTmpStorage<bool> Opened;
	} // __T_VCL_TMP_STORAGE__
	/// <summary>
	/// Non-null means property access is being buffered. Getters return from here before asking the
	/// native object, and setters write here instead of to the handle.
	/// </summary>
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		// True while buffered values are waiting to be replayed by VCL_PopulateFromStorage.
		return __VCL_TMP_Storage__ != null;
	}

	public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
	{
		// Storage is only created once; an existing buffer is kept as is, so earlier pending
		// values are not overwritten by a second call.
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ tmp = new __T_VCL_TMP_STORAGE__();
			// With a live handle, the current native values are snapshotted so they survive the
			// handle being invalidated. With no handle, the new storage starts with every slot
			// unassigned.
			if( Get_Own_Handle() != 0 )
			{
				tmp.DriverIndex.Set( DriverIndex );
				tmp.DriverName.Set( DriverName );
				tmp.Enabled.Set( Enabled );
				tmp.FramesPerSecond.Set( FramesPerSecond );
				tmp.Opened.Set( Opened );
			}
			__VCL_TMP_Storage__ = tmp;
		}
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		// Without a handle nothing is replayed, and the storage stays in place for a later call.
		if( Get_Own_Handle() != 0 )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ tmp = __VCL_TMP_Storage__;
				// The field is cleared before any property is assigned. The setters test this
				// field, and if it were still set they would write back into the buffer instead of
				// to the native object.
				__VCL_TMP_Storage__ = null;
				// Values are applied in a fixed order: driver index, driver name, Enabled, frame
				// rate, and Opened last. Unassigned slots leave the native value untouched.
				if( tmp.DriverIndex.IsAssigned() )
					DriverIndex = tmp.DriverIndex.Get();
				if( tmp.DriverName.IsAssigned() )
					DriverName = tmp.DriverName.Get();
				if( tmp.Enabled.IsAssigned() )
					Enabled = tmp.Enabled.Get();
				if( tmp.FramesPerSecond.IsAssigned() )
					FramesPerSecond = tmp.FramesPerSecond.Get();
				if( tmp.Opened.IsAssigned() )
					Opened = tmp.Opened.Get();
				// Disposes the storage only if it implements IDisposable; the as-cast yields null
				// otherwise, and using on null does nothing.
				using( tmp as IDisposable ) {};
			}

			// Hands each current delegate back to its dispatch object together with the now-valid
			// handle, so event wiring made before the handle existed reaches the native side.
			__m_VCL_OnErrorDispatch.CheckReff( Get_Own_Handle(), "OnError", __m_VCL_OnError );
			__m_VCL_OnWarningDispatch.CheckReff( Get_Own_Handle(), "OnWarning", __m_VCL_OnWarning );
			__m_VCL_OnStatusDispatch.CheckReff( Get_Own_Handle(), "OnStatus", __m_VCL_OnStatus );
		}

		base.VCL_PopulateFromStorage();
	}

    [Description("Occurs on video capture device error.")]
    public event SignalLab.ErrorEvent Error
    {
        add
        {
            // Delegate.Combine on a null field returns the new handler itself. The dispatch object
            // always receives the full combined delegate, not just the added one.
            __m_VCL_OnError = (SignalLab.ErrorEvent) Delegate.Combine( __m_VCL_OnError, value );
            __m_VCL_OnErrorDispatch.AddReff( Get_Own_Handle(), "OnError", __m_VCL_OnError );
        }
        remove
        {
            // When the last handler is removed, Delegate.Remove returns null, and that null is
            // what RemoveReff receives.
            __m_VCL_OnError = (SignalLab.ErrorEvent) Delegate.Remove( __m_VCL_OnError, value );
            __m_VCL_OnErrorDispatch.RemoveReff( Get_Own_Handle(), "OnError", __m_VCL_OnError );
        }
    }

    [Description("Occurs on video capture device warning.")]
    public event SignalLab.WarningEvent Warning
    {
        add
        {
            __m_VCL_OnWarning = (SignalLab.WarningEvent) Delegate.Combine( __m_VCL_OnWarning, value );
            __m_VCL_OnWarningDispatch.AddReff( Get_Own_Handle(), "OnWarning", __m_VCL_OnWarning );
        }
        remove
        {
            __m_VCL_OnWarning = (SignalLab.WarningEvent) Delegate.Remove( __m_VCL_OnWarning, value );
			__m_VCL_OnWarningDispatch.RemoveReff( Get_Own_Handle(), "OnWarning", __m_VCL_OnWarning );
		}
	}

    [Description("Occurs when the capture status changes.")]
    public event CaptureStatusEvent Status
    {
        add
        {
            __m_VCL_OnStatus = (CaptureStatusEvent) Delegate.Combine( __m_VCL_OnStatus, value );
            __m_VCL_OnStatusDispatch.AddReff( Get_Own_Handle(), "OnStatus", __m_VCL_OnStatus );
        }
        remove
        {
            __m_VCL_OnStatus = (CaptureStatusEvent) Delegate.Remove( __m_VCL_OnStatus, value );
            __m_VCL_OnStatusDispatch.RemoveReff( Get_Own_Handle(), "OnStatus", __m_VCL_OnStatus );
        }
    }

    [Category("OpenWire")]
    [Description("The Video Output Pin of the component.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public OpenWire.Proxy.SourcePin OutputPin
    {
        get
        {
            return __m_VCL_OutputPin;
        }
        set
        {
            // The assigned pin is wrapped in a new SourcePin owned by this component under the
            // name "OutputPin". The new wrapper is then registered; the previous wrapper is not
            // deleted here.
            __m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin", value );
            OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
        }
    }

    [Category("OpenWire")]
    [Description("The Audio Output Pin of the player.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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

    [Description("The enable pin of the component.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Category("OpenWire")]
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

    [Description("Show Video Source Dialog Input Clock Pin.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Category("OpenWire")]
    public OpenWire.Proxy.SinkPin VideoSourceDialogPin
    {
        get
        {
            return __m_VCL_VideoSourceDialogPin;
        }
        set
        {
            __m_VCL_VideoSourceDialogPin = new OpenWire.Proxy.SinkPin( this, "VideoSourceDialogPin", value );
            OpenWire.Proxy.Pin.OWPinRegister( VideoSourceDialogPin );
        }
    }

    [Description("Show Video Format Dialog Input Clock Pin.")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Category("OpenWire")]
    public OpenWire.Proxy.SinkPin VideoFormatDialogPin
    {
        get
        {
            return __m_VCL_VideoFormatDialogPin;
        }
        set
        {
            __m_VCL_VideoFormatDialogPin = new OpenWire.Proxy.SinkPin( this, "VideoFormatDialogPin", value );
            OpenWire.Proxy.Pin.OWPinRegister( VideoFormatDialogPin );
        }
    }

    [Description("Desired video frame size.")]
    [Browsable(true)]
    [Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public OptionalVideoSize VideoSize
    {
        get
		{
			return __m_VCL_VideoSize;
		}
		set
		{
			// The old child is detached first, and the new child is constructed from the assigned
			// value under the same name.
			Remove_VCL_Child( __m_VCL_VideoSize );
			__m_VCL_VideoSize = new OptionalVideoSize( this, "VideoSize", value );
		}
    }

    [Description("Specifies the desired audio capture format.")]
    [Browsable(true)]
    [Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public OptionalDefaultAudioFormat AudioFormat
    {
        get
		{
			return __m_VCL_AudioFormat;
		}
		set
		{
			Remove_VCL_Child( __m_VCL_AudioFormat );
			__m_VCL_AudioFormat = new OptionalDefaultAudioFormat( this, "AudioFormat", value );
		}
    }

    [DefaultValue(1)]
    [Description("The index of the desired video capturing device driver.")]
    [Browsable(true)]
    [Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public int DriverIndex
    {
        get
        {
            // Lookup order is buffer, then native property, then default. Before any handle or
            // assignment this returns 1, which matches the DefaultValue attribute.
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.DriverIndex.Get();
            if( Get_Own_Handle() != 0 )
                return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "DriverIndex" );
            return 1;
        }
        set
        {
            // With no handle and no buffer, a buffer is created so the value is kept. When a
            // buffer already exists, values are buffered even if a handle is present. Only with a
            // handle and no buffer does the value go straight to the native property.
            if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.DriverIndex.Set( value );
            else
                Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "DriverIndex", value );
        }
    }

    [DefaultValue("")]
    [Description("The name of the desired video capturing device driver.")]
    [Browsable(true)]
    [Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public string DriverName
    {
        get
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.DriverName.Get();
            if( Get_Own_Handle() != 0 )
                return Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(), "DriverName" );
            // The empty-string fallback matches the DefaultValue attribute, so designers treat an
            // unopened component as holding the default.
            return "";
        }
        set
        {
            if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.DriverName.Set( value );
            else
                Vcl.Native.Access.VCL_SetStringProperty( Get_VCL_Handle(), "DriverName", value );
        }
    }

    [DefaultValue(false)]
    [Description("Enables the capture.")]
    [Browsable(true)]
    [Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public bool Enabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.Enabled.Get();
            // Unlike DriverIndex and FramesPerSecond, which go through the generic property access
            // on Get_VCL_Handle, Enabled is read through a dedicated TVLCapture call on the
            // component's own handle.
            if( Get_Own_Handle() != 0 )
                return Native.TVLCapture.GetEnabled( Get_Own_Handle() );
            return false;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.Enabled.Set( value );
            else
				Native.TVLCapture.SetEnabled( Get_Own_Handle(), value );
		}
	}

    [DefaultValue(15)]
    [Description("The desired frame rate of the capture.")]
    [Browsable(true)]
    [Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public int FramesPerSecond
    {
        get
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.FramesPerSecond.Get();
            if( Get_Own_Handle() != 0 )
                return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "FramesPerSecond" );
            // Falls back to 15 when there is neither a buffer nor a handle, matching the
            // DefaultValue attribute.
            return 15;
        }
        set
        {
            if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.FramesPerSecond.Set( value );
            else
                Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "FramesPerSecond", value );
        }
    }

    /// <summary>
    /// Hidden from the designer and from serialization, so it is not persisted with the form. It
    /// still takes part in buffering and replay like the other properties.
    /// </summary>
    [Description("Returns True if the device is opened.")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Opened
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            if( __VCL_TMP_Storage__ != null )
                return __VCL_TMP_Storage__.Opened.Get();
            if( Get_Own_Handle() != 0 )
                return Native.TVLCapture.GetVC_Opened( Get_Own_Handle() );
            return false;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            if( __VCL_TMP_Storage__ != null )
                __VCL_TMP_Storage__.Opened.Set( value );
            else
                Native.TVLCapture.SetOpened( Get_Own_Handle(), value );
        }
    }

    /// <summary>
    /// These command methods pass the own handle straight to the native object. Unlike the
    /// properties, they do not consult the buffer, so nothing is queued while there is no handle.
    /// </summary>
    public void ShowVideoSourceDialog()
    {
        Native.TVLCapture.ShowVideoSourceDialog( Get_Own_Handle() );
    }

    public void ShowVideoFormatDialog()
    {
        Native.TVLCapture.ShowVideoFormatDialog( Get_Own_Handle() );
    }

    public void Open()
    {
        Native.TVLCapture.Open( Get_Own_Handle() );
    }

    public void Close()
    {
        Native.TVLCapture.Close( Get_Own_Handle() );
    }

    public void Start()
    {
        Native.TVLCapture.Start( Get_Own_Handle() );
    }

    public void Stop()
    {
        Native.TVLCapture.Stop( Get_Own_Handle() );
    }

	/// <summary>
	/// Registers all five pins before the base class registers its own.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
		OpenWire.Proxy.Pin.OWPinRegister( VideoSourceDialogPin );
		OpenWire.Proxy.Pin.OWPinRegister( VideoFormatDialogPin );
		
		base._VCL_RegisterPins();
	}
	
	/// <summary>
	/// Mirrors _VCL_RegisterPins for the same five pins, then lets the base class unregister its
	/// own.
	/// </summary>
	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioOutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
		OpenWire.Proxy.Pin.OWPinDeleted( VideoSourceDialogPin );
		OpenWire.Proxy.Pin.OWPinDeleted( VideoFormatDialogPin );
		
		base._VCL_UnRegisterPins();
	}

	public override void VCL_DestroyIntStorge()
	{
		// Drops any buffered values without replaying them, then asks both option children to drop
		// their own buffers.
		if( __VCL_TMP_Storage__ != null )
		{
			using( __VCL_TMP_Storage__ as IDisposable ) {};
			__VCL_TMP_Storage__ = null;
		}

		__m_VCL_VideoSize.VCL_DestroyIntStorge();
		__m_VCL_AudioFormat.VCL_DestroyIntStorge();

		base.VCL_DestroyIntStorge();
	}

    /// <summary>
    /// Only acts when no update is in progress. It reinitializes with Opened false, so a native
    /// object is opened. Outside an AddRange call, it then discards pending buffered values instead
    /// of replaying them.
    /// </summary>
    public override void MakeVCLInstance( [MarshalAs(UnmanagedType.U1)] bool FromAddRange )
    {
        if( m_InUpdate == 0 )
        {
            _VCL_InitializeDefaults( false, false );
            if( !FromAddRange )
                VCL_DestroyIntStorge();
        }
	}

	protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
	{
		// The native library is loaded before any native object is opened, because OpenVcl asks
		// for the "TVLCapture" class by name.
		Ixvotix.VideoLab.Native.TVLCapture._LoagVCLLibrary_();
		
		if( !Opened )
			base.OpenVcl( "TVLCapture", FormInitSection, !( !m_FromDesignMode && ( m_InUpdate != 0 ) ) );

		// Dispatchers are rebuilt on every call, so any references tied to earlier dispatchers are
		// not carried over. VCL_PopulateFromStorage supplies the current delegates to the new
		// ones.
		__m_VCL_OnErrorDispatch = new Ixvotix.VideoLab.Native.VLCapture._ErrorEvent_( this );
		__m_VCL_OnWarningDispatch = new Ixvotix.VideoLab.Native.VLCapture._WarningEvent_( this );
		__m_VCL_OnStatusDispatch = new Ixvotix.VideoLab.Native.VLCapture._CaptureStatusEvent_( this );

		// Each child is detached before it is recreated, so repeated initialization does not leave
		// stale children attached.
		Remove_VCL_Child( __m_VCL_VideoSize );
		__m_VCL_VideoSize = new OptionalVideoSize( this, "VideoSize" );
		Remove_VCL_Child( __m_VCL_AudioFormat );
		__m_VCL_AudioFormat = new OptionalDefaultAudioFormat( this, "AudioFormat" );

		// Pins are created without an initial value and registered immediately. The base call
		// afterwards is told the object is already opened, since this method has just opened it or
		// was asked to skip opening.
		__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this, "OutputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
		__m_VCL_AudioOutputPin = new OpenWire.Proxy.SourcePin( this, "AudioOutputPin" );
		OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );
		__m_VCL_EnablePin = new OpenWire.Proxy.StatePin( this, "EnablePin" );
		OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
		__m_VCL_VideoSourceDialogPin = new OpenWire.Proxy.SinkPin( this, "VideoSourceDialogPin" );
		OpenWire.Proxy.Pin.OWPinRegister( VideoSourceDialogPin );
		__m_VCL_VideoFormatDialogPin = new OpenWire.Proxy.SinkPin( this, "VideoFormatDialogPin" );
		OpenWire.Proxy.Pin.OWPinRegister( VideoFormatDialogPin );
		
		base._VCL_InitializeDefaults( FormInitSection, true );
	}

    /// <summary>
    /// Passing Opened as true skips OpenVcl, so this constructor leaves the component without a
    /// newly opened native object. The third argument is not read.
    /// </summary>
    public Capture( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool __unnamed002 ) : 
    	base( root, FormInitSection, false )
  	{
  		// The flag is set only after initialization completes. If anything throws, the finally
  		// block disposes the base component before the exception propagates.
  		bool _socket_finish_ = false;
    	try
    	{
			// The raised update count makes OpenVcl's last argument false outside design mode, and
			// it makes MakeVCLInstance do nothing while initialization runs.
			m_InUpdate = m_InUpdate + 1;
			_VCL_InitializeDefaults( root != null, true );
			--m_InUpdate;
			_socket_finish_ = true;
		}
     	finally
    	{
			if( !_socket_finish_ )
				base.Dispose( true );
		} // finally
    } // Capture

    public Capture( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : 
    	base( root, FormInitSection, false )
  	{
  		bool _socket_finish_ = false;
    	try
    	{
			m_InUpdate = m_InUpdate + 1;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
			_socket_finish_ = true;
		}
     	finally
    	{
			if( !_socket_finish_ )
				base.Dispose( true );
		} // finally
    } // Capture

    /// <summary>
    /// Does not raise the update count, so OpenVcl receives true for its last argument and
    /// FormInitSection is passed through unchanged.
    /// </summary>
    public Capture( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
	{
		bool _socket_finish_ = false;
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
			_socket_finish_ = true;
		}
		finally
		{
			if( !_socket_finish_ )
				base.Dispose( true );
		} // finally
	} // Capture

    /// <summary>
    /// The container being non-null is what is passed as FormInitSection.
    /// </summary>
    public Capture( System.ComponentModel.IContainer container ) : base( container )
  	{
  		bool _socket_finish_ = false;
    	try
    	{
			m_InUpdate = m_InUpdate + 1;
			_VCL_InitializeDefaults( container != null, false );
			--m_InUpdate;
			_socket_finish_ = true;
		}
     	finally
    	{
			if( !_socket_finish_ )
				base.Dispose( true );
		} // finally
    } // Capture

    public Capture( System.ComponentModel.IComponent root ) : base( root )
  	{
  		bool _socket_finish_ = false;
    	try
    	{
			m_InUpdate = m_InUpdate + 1;
			_VCL_InitializeDefaults( root != null, false );
			--m_InUpdate;
			_socket_finish_ = true;
		}
     	finally
    	{
			if( !_socket_finish_ )
				base.Dispose( true );
		} // finally
    } // Capture

    /// <summary>
    /// Like the three-argument constructor, this passes Opened as true, so no native object is
    /// opened during construction. The integer argument is not read.
    /// </summary>
    public Capture( int ___unnamed ) : base( 100 )
  	{
  		bool _socket_finish_ = false;
    	try
    	{
			_VCL_InitializeDefaults( false, true );
			_socket_finish_ = true;
		}
		finally
		{
			if( !_socket_finish_ )
				base.Dispose( true );
		} // finally
	} // Capture

    /// <summary>
    /// Opens the native object immediately, outside any update count, with FormInitSection false.
    /// </summary>
    public Capture() : base( 100 )
	{
		bool _socket_finish_ = false;
		try
		{
			_VCL_InitializeDefaults( false, false );
			_socket_finish_ = true;
		}
		finally
		{
			if( !_socket_finish_ )
				base.Dispose( true );
		} // finally
	} // Capture

	void _Dispose_()
    {
        // Returns early if the component is already disposed, so repeated Dispose calls do no
        // further work.
        if( m_IsDisposed )
            return;

        // The buffer is disposed if it implements IDisposable, but the field itself keeps its
        // reference.
        if( __VCL_TMP_Storage__ != null )
			using( __VCL_TMP_Storage__ as IDisposable ) {};
              
        // Pins are deleted before the dispatchers clear their per-handle references for each event
        // name. The pin and child wrappers are disposed last.
        OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioOutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );

		__m_VCL_OnErrorDispatch.ClearReff( Get_Own_Handle(), "OnError" );
		__m_VCL_OnWarningDispatch.ClearReff( Get_Own_Handle(), "OnWarning" );
		__m_VCL_OnStatusDispatch.ClearReff( Get_Own_Handle(), "OnStatus" );

		OpenWire.Proxy.Pin.OWPinDeleted( VideoSourceDialogPin );
		OpenWire.Proxy.Pin.OWPinDeleted( VideoFormatDialogPin );

		using( __m_VCL_VideoSize as IDisposable ) {};
		using( __m_VCL_AudioFormat as IDisposable ) {};
		using( __m_VCL_OutputPin as IDisposable ) {};
		using( __m_VCL_AudioOutputPin as IDisposable ) {};
		using( __m_VCL_EnablePin as IDisposable ) {};
		using( __m_VCL_VideoSourceDialogPin as IDisposable ) {};
		using( __m_VCL_VideoFormatDialogPin as IDisposable ) {};
	}

	protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
	{
		// _Dispose_ runs inside try so that base.Dispose(true) still runs if it throws. On the
		// finalizer path only the base class is disposed, and no managed wrappers are touched.
		if( disposing )
		{
			try
			{
				_Dispose_();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
    }
//---------------------------------------------------------------------------
} // Capture

} // namespace
