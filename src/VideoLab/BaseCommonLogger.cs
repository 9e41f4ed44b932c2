/*
 * Base .NET wrapper for a native video logger reached through an integer handle: it owns four
 * OpenWire sink pins and exposes FileName, Enabled, read-only frame and time counters, and a
 * Progress event. FileName and Enabled are held in temporary storage while no handle exists, or
 * after VCL_PopulateStorage has copied them in. They are written to the native object when
 * VCL_PopulateFromStorage runs with a handle, which also re-hooks Progress. Progress subscriptions
 * go through a dispatch object that keeps the combined delegate and manages the native OnProgress
 * hook. Construction and disposal follow the same guarded pattern as the other components.
 */
namespace Ixvotix.VideoLab
{
using System;
using System.Collections.Generic;
using Vcl;
using System.IO;
using Vcl.Ole;
using System.ComponentModel;
using VideoLabBasic;

[ToolboxItem( false )]
[Description("Base abstract class for all the video logger components.")]
public class BaseCommonLogger : Vcl.VclComponent
{
	private OpenWire.Proxy.SinkPin __m_VCL_InputPin;
	private OpenWire.Proxy.SinkPin __m_VCL_AudioInputPin;
	private OpenWire.Proxy.SinkPin __m_VCL_FileNamePin;
	private OpenWire.Proxy.SinkPin __m_VCL_EnablePin;
	/// <summary>
	/// Combined multicast delegate of all Progress subscribers; the whole combination, never a
	/// single handler, is handed to the dispatch object.
	/// </summary>
	private LoggerProgressEvent __m_VCL_OnProgress;
	/// <summary>
	/// Created in _VCL_InitializeDefaults and used by Progress add/remove, VCL_PopulateFromStorage
	/// and ReleaseResources.
	/// </summary>
	private Ixvotix.VideoLab.Native.VLCommonLogger._LoggerProgressEvent_ __m_VCL_OnProgressDispatch;

	[ Category( "OpenWire" ), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true) , Description("The Video Input Pin of the logger.")]
	public OpenWire.Proxy.SinkPin InputPin
	{
		get
		{
			OpenWire.Proxy.SinkPin Temp = __m_VCL_InputPin;
			return Temp;
		}                                                                              

		set
		{
			// Wraps the assigned value in a new SinkPin named "InputPin" owned by this component
			// and registers that new pin; the other three pin setters do the same.
			__m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this,"InputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( InputPin );
		}
	}

	[ Category( "OpenWire" ), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true) , Description("The Audio Input Pin of the Logger.")]
	public OpenWire.Proxy.SinkPin AudioInputPin
	{
		get
		{
			OpenWire.Proxy.SinkPin Temp = __m_VCL_AudioInputPin;
			return Temp;
		}                                                                              

		set
		{
			__m_VCL_AudioInputPin = new OpenWire.Proxy.SinkPin( this,"AudioInputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( AudioInputPin );
		}
	}

	[ Category( "OpenWire" ), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true) , Description("The File Name pin of the Logger.")]
	public OpenWire.Proxy.SinkPin FileNamePin
	{
		get
		{
			OpenWire.Proxy.SinkPin Temp = __m_VCL_FileNamePin;
			return Temp;
		}                                                                              

		set
		{
			__m_VCL_FileNamePin = new OpenWire.Proxy.SinkPin( this,"FileNamePin", value );
			OpenWire.Proxy.Pin.OWPinRegister( FileNamePin );
		}
	}

	[ Category( "OpenWire" ), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true) , Description("The enable pin of the component.")]
	public OpenWire.Proxy.SinkPin EnablePin
	{
		get
		{
			OpenWire.Proxy.SinkPin Temp = __m_VCL_EnablePin;
			return Temp;
		}                                                                              

		set
		{
			__m_VCL_EnablePin = new OpenWire.Proxy.SinkPin( this,"EnablePin", value );
			OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
		}
	}

	public override bool Get_Has_Storage() 
	{ 
		bool Temp = __VCL_TMP_Storage__ != null;
		return Temp; 
	}

	/// <summary>
	/// Buffered property values; each slot records whether it was assigned, so only values actually
	/// set are later written to the native object.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<string> FileName;
		public Vcl.VclTmpStorage<bool> Enabled;
	}
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

	/// <summary>
	/// Creates storage only once, and a second call leaves the existing buffer alone. With a
	/// handle, the native values are copied in first and the storage is attached afterwards, so the
	/// getters read the native object rather than the empty buffer.
	/// </summary>
	public override void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ Temp = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				Temp.FileName.Set( FileName );
				Temp.Enabled.Set( Enabled );
			}
			__VCL_TMP_Storage__ = Temp;
		}
		
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	/// <summary>
	/// Applies and discards buffered values only when a handle exists; without one the buffer is
	/// kept for a later call.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			if( __VCL_TMP_Storage__ != null )
			{
					__T_VCL_TMP_STORAGE__ Temp = __VCL_TMP_Storage__;
					// The buffer is detached before the assignments so the setters, seeing a
					// handle and no storage, write straight to the native object instead of back
					// into the buffer.
					__VCL_TMP_Storage__ = null;
					// Unassigned slots are skipped, leaving the native object's current value.
					if( Temp.FileName.IsAssigned() )
						FileName = Temp.FileName.Get();
					if( Temp.Enabled.IsAssigned() )
						Enabled = Temp.Enabled.Get();
					IDisposable Disposer = Temp as IDisposable;
					if( Disposer != null )
						Disposer.Dispose();
			}
			// Re-registers the Progress hook against the current handle whenever handlers exist;
			// CheckReff clears any previous hook first so it is not registered twice.
			__m_VCL_OnProgressDispatch.CheckReff( 
				Get_Own_Handle(), 
				"OnProgress",
				__m_VCL_OnProgress );
		}
		base.VCL_PopulateFromStorage();
	}

	[ Browsable(true), Description("Name of the file to be Logged.")]
	[ Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor) )]
	[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue("") ]
	public string FileName
	{
		// Reads in priority order: the buffered value, then the native property, then "" when
		// there is neither.
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.FileName.Get();
			if( Get_Own_Handle() != 0 )
			{
				string Temp = Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(),"FileName" );
				return Temp;
			}
			return "";
		}

		set
		{                                                                    
			// Storage is created only when no handle exists, but once it exists writes keep going
			// there even with a handle, until VCL_PopulateFromStorage applies them.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.FileName.Set(value);
			else
				Vcl.Native.Access.VCL_SetStringProperty( Get_VCL_Handle(), "FileName",value );
		}
	}

	[ Browsable(true), Description("Enables/Disables the Video Logger."), DefaultValue(true) ]
	[ Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor) )]
	[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public bool Enabled
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Enabled.Get();
			if( Get_Own_Handle() != 0 )
			{
				// The native side keeps Enabled as an integer: any nonzero value reads as true,
				// and the setter writes 1 or 0.
				bool Temp = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(),"Enabled" ) != 0;
				return Temp;
			}
			return true;
		}

		set
		{                                                                    
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Enabled.Set(value);
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled",value ? 1 : 0 );
		}
	}

	[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Current video frame recorded.")]
	public System.Int64 CurrentFrame
	{
		get
		{
			// Queried from the native object on each read with this component's own handle; the
			// counters are never buffered.
			System.Int64 Temp = Ixvotix.VideoLab.Native.TVLBaseCommonLogger.Get_CurrentFrame( Get_Own_Handle() );
			return Temp;
		}
	}

	[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Current time recorded.")]
	public System.Int64 CurrentTime
	{
		get
		{
			System.Int64 Temp = Ixvotix.VideoLab.Native.TVLBaseCommonLogger.Get_CurrentTime( Get_Own_Handle() );
			return Temp;
		}
	}

	[ Description("Logger progress notification event.") ]
	public event LoggerProgressEvent Progress 
	{ 
		// The combined delegate is rebuilt first and then passed whole to AddReff, which replaces
		// the dispatch object's callback and registers the native hook.
		add
		{	
			__m_VCL_OnProgress = (LoggerProgressEvent)Delegate.Combine( __m_VCL_OnProgress, value );
			__m_VCL_OnProgressDispatch.AddReff
				( Get_Own_Handle(), "OnProgress", __m_VCL_OnProgress );
		} 
		remove
		{	
			// The remaining combination is passed on; when the last handler goes, Delegate.Remove
			// yields null and RemoveReff clears the native hook.
			__m_VCL_OnProgress = (LoggerProgressEvent)Delegate.Remove( __m_VCL_OnProgress, value );
			__m_VCL_OnProgressDispatch.RemoveReff
				( Get_Own_Handle(), "OnProgress", __m_VCL_OnProgress );
		} 
	}

	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( InputPin );
		OpenWire.Proxy.Pin.OWPinRegister( AudioInputPin );
		OpenWire.Proxy.Pin.OWPinRegister( FileNamePin );
		OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioInputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( FileNamePin );
		OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
		base._VCL_UnRegisterPins();
	}

	/// <summary>
	/// Throws away pending values without applying them, so anything set while no handle existed is
	/// lost.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
				IDisposable Temp = __VCL_TMP_Storage__ as IDisposable;
				if( Temp != null )
					Temp.Dispose();
				__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// The dispatch object is created first, then each pin is created and registered in turn, and
	/// the base initialization runs last with Opened true.
	/// </summary>
	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		__m_VCL_OnProgressDispatch = new Ixvotix.VideoLab.Native.VLCommonLogger._LoggerProgressEvent_(this);
		__m_VCL_InputPin = new OpenWire.Proxy.SinkPin(this,"InputPin");
		OpenWire.Proxy.Pin.OWPinRegister( InputPin );
		__m_VCL_AudioInputPin = new OpenWire.Proxy.SinkPin(this,"AudioInputPin");
		OpenWire.Proxy.Pin.OWPinRegister( AudioInputPin );
		__m_VCL_FileNamePin = new OpenWire.Proxy.SinkPin(this,"FileNamePin");
		OpenWire.Proxy.Pin.OWPinRegister( FileNamePin );
		__m_VCL_EnablePin = new OpenWire.Proxy.SinkPin(this,"EnablePin");
		OpenWire.Proxy.Pin.OWPinRegister( EnablePin );
		base._VCL_InitializeDefaults(FormInitSection, true);
	}

	/// <summary>
	/// The constructors share one pattern: the root and container ones raise m_InUpdate around
	/// initialization, and each one disposes through the base if initialization throws.
	/// </summary>
	public BaseCommonLogger( IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
	{
		bool SucceededOrDie = false;
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(root != null, true);
			m_InUpdate--;
			SucceededOrDie = true;
		}

		finally
		{
			if( !SucceededOrDie )
				base.Dispose( true );
		}
	}

	public BaseCommonLogger( IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
	{
		bool SucceededOrDie = false;
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(root != null, false);
			m_InUpdate--;
			SucceededOrDie = true;
		}

		finally
		{
			if( !SucceededOrDie )
				base.Dispose( true );
		}
	}

	public BaseCommonLogger( bool FormInitSection ) : base(FormInitSection)
	{
		bool SucceededOrDie = false;
		try
		{
			_VCL_InitializeDefaults(FormInitSection, false);
			SucceededOrDie = true;
		}

		finally
		{
			if( !SucceededOrDie )
				base.Dispose( true );
		}
	}

	public BaseCommonLogger( IContainer container) : base(container)
	{
		bool SucceededOrDie = false;
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(container != null, false);
			m_InUpdate--;
			SucceededOrDie = true;
		}

		finally
		{
			if( !SucceededOrDie )
				base.Dispose( true );
		}
	}

	public BaseCommonLogger( IComponent root ) : base(root)
	{
		bool SucceededOrDie = false;
		try
		{
			m_InUpdate++;
			_VCL_InitializeDefaults(root != null, false);
			m_InUpdate--;
			SucceededOrDie = true;
		}

		finally
		{
			if( !SucceededOrDie )
				base.Dispose( true );
		}
	}

	public BaseCommonLogger( int unnamed ) : base(100)
	{
		bool SucceededOrDie = false;
		try
		{
			_VCL_InitializeDefaults(false, true);
			SucceededOrDie = true;
		}

		finally
		{
			if( !SucceededOrDie )
				base.Dispose( true );
		}
	}

	public BaseCommonLogger() : base(100)
	{
		bool SucceededOrDie = false;
		try
		{
			_VCL_InitializeDefaults(false, false);
			SucceededOrDie = true;
		}

		finally
		{
			if( !SucceededOrDie )
				base.Dispose( true );
		}
	}

	/// <summary>
	/// Guarded by m_IsDisposed so repeated disposal does nothing. The order is: dispose the buffer,
	/// unregister all four pins, remove the native OnProgress hook, then dispose the pins.
	/// </summary>
	private void ReleaseResources()
	{
		if( m_IsDisposed )
			return;
		 
		if( __VCL_TMP_Storage__ != null )
		{
				IDisposable Temp = __VCL_TMP_Storage__ as IDisposable;
				if( Temp != null )
					Temp.Dispose();
		}
		OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioInputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( FileNamePin );
		OpenWire.Proxy.Pin.OWPinDeleted( EnablePin );
		__m_VCL_OnProgressDispatch.ClearReff( Get_Own_Handle(), "OnProgress" ); 
		IDisposable Temp1 = __m_VCL_InputPin as IDisposable;
		if( Temp1 != null )
		{
			Temp1.Dispose();
		}
		IDisposable Temp2 = __m_VCL_AudioInputPin as IDisposable;
		if( Temp2 != null )
		{
			Temp2.Dispose();
		}
		IDisposable Temp3 = __m_VCL_FileNamePin as IDisposable;
		if( Temp3 != null )
		{
			Temp3.Dispose();
		}
		IDisposable Temp4 = __m_VCL_EnablePin as IDisposable;
		if( Temp4 != null )
		{
			Temp4.Dispose();
		}
	}

	/// <summary>
	/// Managed resources are released only on explicit disposal; the finally keeps base disposal
	/// running even if ReleaseResources throws.
	/// </summary>
	override protected void Dispose( bool Disposing )
	{
		if( Disposing )
		{
			try
			{
				ReleaseResources();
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

} // namespace
