/*
 * Base for video image generators. It exposes three OpenWire pins (output, enable and clock) and
 * four settings backed by a native component reached through Get_Own_Handle. Each setting is read
 * from a private pending-value storage if one exists, otherwise from the native property,
 * otherwise from a built-in default. Writes go to storage when there is no handle or a snapshot is
 * pending. VCL_PopulateStorage and VCL_PopulateFromStorage move values between the two sides, and
 * derived classes chain into them. Pins are created and registered during initialization and are
 * unregistered and disposed on disposal, while Pump, Start and Stop forward straight to the native
 * component.
 */
using System;

namespace Ixvotix.VideoLab
{
[System.ComponentModel.ToolboxItem( false )]
[System.ComponentModel.Description( "Abstract base class for all the video image generators." )]
public class CommonGen : Vcl.VclComponent
{
	/// <summary>
	/// The property setters and initialization replace these pin wrappers; they never change them
	/// in place.
	/// </summary>
	private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
	private OpenWire.Proxy.StatePin __m_VCL_EnablePin;
	private OpenWire.Proxy.SinkPin __m_VCL_ClockPin;

/// <summary>
/// Has one slot per native setting. A slot is applied only when IsAssigned reports that it was set.
/// </summary>
private class __T_VCL_TMP_STORAGE__
{
	public Vcl.VclTmpStorage<float > FrameRate;
	public Vcl.VclTmpStorage<bool > Enabled;
	public Vcl.VclTmpStorage<int > PumpPriority;
	public Vcl.VclTmpStorage<Ixvotix.SignalLab.ClockSource > ClockSource;
}
	/// <summary>
	/// When non-null, reads and writes for all four settings go here rather than to the native
	/// properties.
	/// </summary>
	private CommonGen.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	public override bool Get_Has_Storage()
	{
		bool __fp_result = __VCL_TMP_Storage__ != null;
		return __fp_result;
	}


	public override void VCL_PopulateStorage(bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			// Built in a local and stored in the field only after the four reads, so those getters
			// take the native branch. Assigning the field first would make them read the new,
			// empty slots.
			CommonGen.__T_VCL_TMP_STORAGE__ __temp_57 = (CommonGen.__T_VCL_TMP_STORAGE__)(new CommonGen.__T_VCL_TMP_STORAGE__());
			if( Get_Own_Handle() != 0 )
			{
				__temp_57.FrameRate.Set( FrameRate );
				__temp_57.Enabled.Set( Enabled );
				__temp_57.PumpPriority.Set( PumpPriority );
				__temp_57.ClockSource.Set( ClockSource );
			}
			__VCL_TMP_Storage__ = __temp_57;
		}
		// Base levels take their own snapshot after this one.
		base.VCL_PopulateStorage(InvalidateHandle);

	}


	public override void VCL_PopulateFromStorage()
	{
		// Applies values only when both a handle and pending values exist. Otherwise nothing
		// changes here, but the base still runs.
		if( Get_Own_Handle() != 0 )
		if( __VCL_TMP_Storage__ != null )
		{
			CommonGen.__T_VCL_TMP_STORAGE__ __temp_58 = __VCL_TMP_Storage__;
			// Clearing the field before the assignments sends each setter down its native branch.
			// If the field stayed set, the setters would just write back into the same storage.
			__VCL_TMP_Storage__ = null;
			// Example: a FrameRate of 25 set before the handle existed sits in storage. Here it is
			// assigned to FrameRate, which now calls VCL_SetFloatProperty with 25, while
			// unassigned slots leave their native values untouched.
			if( (__temp_58.FrameRate.IsAssigned()) )
			FrameRate = __temp_58.FrameRate.Get();
			if( (__temp_58.Enabled.IsAssigned()) )
			Enabled = __temp_58.Enabled.Get();
			if( (__temp_58.PumpPriority.IsAssigned()) )
			PumpPriority = __temp_58.PumpPriority.Get();
			if( (__temp_58.ClockSource.IsAssigned()) )
			ClockSource = __temp_58.ClockSource.Get();
			IDisposable __temp_59 = (IDisposable)(__temp_58 as IDisposable);
			if( __temp_59 != null )
			__temp_59 .Dispose(); else;
		}
		base.VCL_PopulateFromStorage();
	}


	[System.ComponentModel.Category( "OpenWire" )]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Description( "The Video Output Pin of the generator." )]
	public OpenWire.Proxy.SourcePin OutputPin
	{
		get
		{
			OpenWire.Proxy.SourcePin __fp_result = __m_VCL_OutputPin;
			return __fp_result;
		}
		set
		{
			// Wraps the assigned pin under the name OutputPin and registers the new wrapper
			// through the property getter.
			__m_VCL_OutputPin = (OpenWire.Proxy.SourcePin)(new OpenWire.Proxy.SourcePin((Vcl.IVclContainer)this, "OutputPin", value));
			OpenWire.Proxy.Pin .OWPinRegister( (OpenWire.Proxy.SourcePin)OutputPin);

		}
	}	// OutputPin


	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.Category( "OpenWire" )]
	[System.ComponentModel.Description( "The enable pin of the generator." )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	public OpenWire.Proxy.StatePin EnablePin
	{
		get
		{
			OpenWire.Proxy.StatePin __fp_result = __m_VCL_EnablePin;
			return __fp_result;
		}
		set
		{
			// Same replace-then-register step as OutputPin, under the name EnablePin.
			__m_VCL_EnablePin = (OpenWire.Proxy.StatePin)(new OpenWire.Proxy.StatePin((Vcl.IVclContainer)this, "EnablePin", value));
			OpenWire.Proxy.Pin .OWPinRegister( (OpenWire.Proxy.StatePin)EnablePin);

		}
	}	// EnablePin


	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.Category( "OpenWire" )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Description( "The Clock Input Pin of the component." )]
	public OpenWire.Proxy.SinkPin ClockPin
	{
		get
		{
			OpenWire.Proxy.SinkPin __fp_result = __m_VCL_ClockPin;
			return __fp_result;
		}
		set
		{
			// Same replace-then-register step, under the name ClockPin.
			__m_VCL_ClockPin = (OpenWire.Proxy.SinkPin)(new OpenWire.Proxy.SinkPin((Vcl.IVclContainer)this, "ClockPin", value));
			OpenWire.Proxy.Pin .OWPinRegister( (OpenWire.Proxy.SinkPin)ClockPin);

		}
	}	// ClockPin


	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.Description( "Desired frame rate." )]
	public float FrameRate
	{
		get
		{
			float __fp_result;

			// With neither storage nor a handle, the frame rate reads as 0.
			if( __VCL_TMP_Storage__ != null )
			__fp_result = __VCL_TMP_Storage__.FrameRate.Get(); else
			if( Get_Own_Handle() != 0 )
			{
				float _vbt381Result = Vcl.Native.Access.VCL_GetFloatProperty(Get_VCL_Handle(), "FrameRate");
				__fp_result = _vbt381Result;
			}
			else
			__fp_result = 0f;

			return __fp_result;
		}
		set
		{
			// The nested ifs create storage only when there is no handle. The next if then covers
			// both that case and a handle with a pending snapshot, so the native call happens only
			// with a handle and no storage.
			if( Get_Own_Handle() == 0 )
			if( __VCL_TMP_Storage__ == null )
			__VCL_TMP_Storage__ = new CommonGen.__T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.FrameRate.Set( value ); else
			Vcl.Native.Access.VCL_SetFloatProperty(Get_VCL_Handle(), "FrameRate", value);
		}
	}	// FrameRate


	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Description( "Enables/Disables the generator." )]
	public bool Enabled
	{
		get
		{
			bool __fp_result;

			if( __VCL_TMP_Storage__ != null )
			__fp_result = __VCL_TMP_Storage__.Enabled.Get(); else
			if( Get_Own_Handle() != 0 )
			{
				// The native side holds this flag as an integer, and any non-zero value reads as
				// true.
				int _vbt388Result = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Enabled");
				bool __temp_3 = _vbt388Result != 0;
				__fp_result = __temp_3;
			}
			else
			__fp_result = true;

			return __fp_result;
		}
		set
		{
			if( Get_Own_Handle() == 0 )
			if( __VCL_TMP_Storage__ == null )
			__VCL_TMP_Storage__ = new CommonGen.__T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Enabled.Set( value ); else
			Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Enabled", ( value ? (1) : (0) ));
		}
	}	// Enabled


	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DefaultValue( 0 )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.Description( "Specifies the priority of the component as a pump." )]
	public int PumpPriority
	{
		get
		{
			int __fp_result;

			if( __VCL_TMP_Storage__ != null )
			__fp_result = __VCL_TMP_Storage__.PumpPriority.Get(); else
			if( Get_Own_Handle() != 0 )
			{
				int _vbt395Result = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "PumpPriority");
				__fp_result = _vbt395Result;
			}
			else
			__fp_result = 0;

			return __fp_result;
		}
		set
		{
			if( Get_Own_Handle() == 0 )
			if( __VCL_TMP_Storage__ == null )
			__VCL_TMP_Storage__ = new CommonGen.__T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.PumpPriority.Set( value ); else
			Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "PumpPriority", value);
		}
	}	// PumpPriority


	[System.ComponentModel.DefaultValue( Ixvotix.SignalLab.ClockSource.Internal )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Description( "Specifies the clock source - internal or external." )]
	public Ixvotix.SignalLab.ClockSource ClockSource
	{
		get
		{
			Ixvotix.SignalLab.ClockSource __fp_result;

			if( __VCL_TMP_Storage__ != null )
			__fp_result = __VCL_TMP_Storage__.ClockSource.Get(); else
			if( Get_Own_Handle() != 0 )
			__fp_result = (Ixvotix.SignalLab.ClockSource)Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "ClockSource");
			else
			__fp_result = Ixvotix.SignalLab.ClockSource.Internal;

			return __fp_result;
		}
		set
		{
			if( Get_Own_Handle() == 0 )
			if( __VCL_TMP_Storage__ == null )
			__VCL_TMP_Storage__ = new CommonGen.__T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.ClockSource.Set( value ); else
			Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "ClockSource", (int)value);
		}
	}	// ClockSource


	/// <summary>
	/// Pump, Start and Stop pass the current handle to the native generator. They act only on the
	/// native object and never read or write pending storage.
	/// </summary>
	public void Pump()
	{
		Ixvotix.VideoLab.Native.TVLCommonGen.Pump( this.Get_Own_Handle() );
	}


	public void Start()
	{
		Ixvotix.VideoLab.Native.TVLCommonGen.Start( this.Get_Own_Handle() );
	}


	public void Stop()
	{
		Ixvotix.VideoLab.Native.TVLCommonGen.Stop( this.Get_Own_Handle() );
	}


	/// <summary>
	/// Registers the three pins before the base registers its own. _VCL_UnRegisterPins repeats this
	/// pattern with OWPinDeleted, in the same order.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin .OWPinRegister( (OpenWire.Proxy.SourcePin)OutputPin);
		OpenWire.Proxy.Pin .OWPinRegister( (OpenWire.Proxy.StatePin)EnablePin);
		OpenWire.Proxy.Pin .OWPinRegister( (OpenWire.Proxy.SinkPin)ClockPin);
		base._VCL_RegisterPins();
	}


	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin .OWPinDeleted( (OpenWire.Proxy.SourcePin)OutputPin);
		OpenWire.Proxy.Pin .OWPinDeleted( (OpenWire.Proxy.StatePin)EnablePin);
		OpenWire.Proxy.Pin .OWPinDeleted( (OpenWire.Proxy.SinkPin)ClockPin);
		base._VCL_UnRegisterPins();
	}


	public override void VCL_DestroyIntStorge()
	{
		// Discards pending values without applying them, then lets the base discard its own.
		if( __VCL_TMP_Storage__ != null )
		{
			IDisposable __temp_60 = (IDisposable)(__VCL_TMP_Storage__ as IDisposable);
			if( __temp_60 != null )
			__temp_60 .Dispose(); else;
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
	}


	/// <summary>
	/// Non-virtual and hidden by derived classes with the same signature, so BasicGenericGen's
	/// version reaches this one through base. Each pin is created and registered in turn, and the
	/// base is then initialized with Opened always true.
	/// </summary>
	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		__m_VCL_OutputPin = (OpenWire.Proxy.SourcePin)(new OpenWire.Proxy.SourcePin((Vcl.IVclContainer)this, "OutputPin"));
		OpenWire.Proxy.Pin .OWPinRegister( (OpenWire.Proxy.SourcePin)OutputPin);
		__m_VCL_EnablePin = (OpenWire.Proxy.StatePin)(new OpenWire.Proxy.StatePin((Vcl.IVclContainer)this, "EnablePin"));
		OpenWire.Proxy.Pin .OWPinRegister( (OpenWire.Proxy.StatePin)EnablePin);
		__m_VCL_ClockPin = (OpenWire.Proxy.SinkPin)(new OpenWire.Proxy.SinkPin((Vcl.IVclContainer)this, "ClockPin"));
		OpenWire.Proxy.Pin .OWPinRegister( (OpenWire.Proxy.SinkPin)ClockPin);
		base._VCL_InitializeDefaults(FormInitSection, true);
	}


	/// <summary>
	/// m_InUpdate is raised while initialization runs and lowered after it. If initialization
	/// throws, the completion flag stays false and finally disposes the base part. The form flag
	/// comes from whether root is non-null, and the base always receives false for Opened.
	/// </summary>
	public CommonGen(System.ComponentModel.IComponent root, bool FormInitSection, bool Opened) : base(root, FormInitSection, false)
	{
		bool __temp_61 = false;
		try
		{
			m_InUpdate = m_InUpdate + 1;
			byte __temp_62;
			if( root != null )
			__temp_62 = (byte)1; else
			__temp_62 = (byte)0;
			_VCL_InitializeDefaults(__temp_62 != 0 ? true : false, true);
			m_InUpdate = m_InUpdate - 1;
			__temp_61 = true;
		}
		finally
		{
			if( (!__temp_61) )
			base.Dispose(true);
		}
	}


	public CommonGen(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
	{
		bool __temp_63 = false;
		try
		{
			m_InUpdate = m_InUpdate + 1;
			byte __temp_64;
			if( root != null )
			__temp_64 = (byte)1; else
			__temp_64 = (byte)0;
			_VCL_InitializeDefaults(__temp_64 != 0 ? true : false, false);
			m_InUpdate = m_InUpdate - 1;
			__temp_63 = true;
		}
		finally
		{
			if( (!__temp_63) )
			base.Dispose(true);
		}
	}


	/// <summary>
	/// Passes its own FormInitSection straight to initialization and leaves m_InUpdate as it is.
	/// </summary>
	public CommonGen(bool FormInitSection) : base(FormInitSection)
	{
		bool __temp_65 = false;
		try
		{
			_VCL_InitializeDefaults(FormInitSection, false);
			__temp_65 = true;
		}
		finally
		{
			if( (!__temp_65) )
			base.Dispose(true);
		}
	}


	/// <summary>
	/// Same pattern, with the flag taken from whether container is non-null.
	/// </summary>
	public CommonGen(System.ComponentModel.IContainer container) : base(container)
	{
		bool __temp_66 = false;
		try
		{
			m_InUpdate = m_InUpdate + 1;
			byte __temp_67;
			if( container != null )
			__temp_67 = (byte)1; else
			__temp_67 = (byte)0;
			_VCL_InitializeDefaults(__temp_67 != 0 ? true : false, false);
			m_InUpdate = m_InUpdate - 1;
			__temp_66 = true;
		}
		finally
		{
			if( (!__temp_66) )
			base.Dispose(true);
		}
	}


	public CommonGen(System.ComponentModel.IComponent root) : base(root)
	{
		bool __temp_68 = false;
		try
		{
			m_InUpdate = m_InUpdate + 1;
			byte __temp_69;
			if( root != null )
			__temp_69 = (byte)1; else
			__temp_69 = (byte)0;
			_VCL_InitializeDefaults(__temp_69 != 0 ? true : false, false);
			m_InUpdate = m_InUpdate - 1;
			__temp_68 = true;
		}
		finally
		{
			if( (!__temp_68) )
			base.Dispose(true);
		}
	}


	/// <summary>
	/// The base receives 100, and initialization gets false for the form flag and true for Opened.
	/// </summary>
	public CommonGen(int Dummy) : base(100)
	{
		bool __temp_70 = false;
		try
		{
			_VCL_InitializeDefaults(false, true);
			__temp_70 = true;
		}
		finally
		{
			if( (!__temp_70) )
			base.Dispose(true);
		}
	}


	/// <summary>
	/// Differs from the int overload only in passing false for Opened.
	/// </summary>
	public CommonGen() : base(100)
	{
		bool __temp_71 = false;
		try
		{
			_VCL_InitializeDefaults(false, false);
			__temp_71 = true;
		}
		finally
		{
			if( (!__temp_71) )
			base.Dispose(true);
		}
	}


	private void DisposeMembers()
	{
		// Returns at once when m_IsDisposed is already set.
		if( m_IsDisposed )
		return;

		if( __VCL_TMP_Storage__ != null )
		{
			IDisposable __temp_72 = (IDisposable)(__VCL_TMP_Storage__ as IDisposable);
			if( __temp_72 != null )
			__temp_72 .Dispose();
		}
		// Each pin is unregistered through OWPinDeleted first and only then disposed below.
		OpenWire.Proxy.Pin .OWPinDeleted( (OpenWire.Proxy.SourcePin)OutputPin);
		OpenWire.Proxy.Pin .OWPinDeleted( (OpenWire.Proxy.StatePin)EnablePin);
		OpenWire.Proxy.Pin .OWPinDeleted( (OpenWire.Proxy.SinkPin)ClockPin);
		IDisposable __temp_73 = (IDisposable)(__m_VCL_OutputPin as IDisposable);
		if( __temp_73 != null )
		__temp_73 .Dispose();
		IDisposable __temp_74 = (IDisposable)(__m_VCL_EnablePin as IDisposable);
		if( __temp_74 != null )
		__temp_74 .Dispose();
		IDisposable __temp_75 = (IDisposable)(__m_VCL_ClockPin as IDisposable);
		if( __temp_75 != null )
		__temp_75 .Dispose();
	}


	/// <summary>
	/// Member cleanup runs inside try, so base.Dispose(true) still runs if it throws. When
	/// Disposing is false, only the base is called.
	/// </summary>
	protected override void Dispose(bool Disposing)
	{
		if( Disposing )
		{
			try
			{
				DisposeMembers();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
		base.Dispose( false );
	}
}	// CommonGen
}	// Ixvotix.VideoLab
