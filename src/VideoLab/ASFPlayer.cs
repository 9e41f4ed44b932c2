/*
 * Wraps a native ASF/WMV player, reached through an integer handle, as a .NET component with two
 * OpenWire source pins and read-only frame size and period read from the native object. Every
 * constructor goes through _VCL_InitializeDefaults, which loads the native library, calls OpenVcl
 * unless Opened is true, creates and registers both pins, then runs the base initialization with
 * Opened true. A failed constructor disposes the half-built component through the base. Disposal
 * unregisters and disposes the pins before the base disposes the rest.
 */
namespace Ixvotix.VideoLab
{
using System;
using Vcl;
using Vcl.Ole;
using System.ComponentModel;
using VideoLabBasic;

[Designer(typeof(Ixvotix.Design.VideoLabBasic.LocalComponentDesigner))]
[ToolboxItem(true)]
[Description("Plays ASF and WMV Video Files.")]
[System.Drawing.ToolboxBitmap(typeof(ASFPlayer))]
[TypeConverter(typeof(VCLCopmonentConverter))]
public class ASFPlayer : Ixvotix.AudioLab.ASFBasicPlayer
{
	private OpenWire.Proxy.SourcePin __m_VCL_OutputPin;
	private OpenWire.Proxy.SourcePin __m_VCL_AudioOutputPin;

	[ Category( "OpenWire" ), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true) , Description("The Audio Output Pin of the player.")]
	public OpenWire.Proxy.SourcePin OutputPin
	{
		get
		{
			OpenWire.Proxy.SourcePin Temp = __m_VCL_OutputPin;
			return Temp;
		}                                                                              

		set
		{
			// The assigned value is not stored as is: it is wrapped in a new SourcePin owned by
			// this component, and that new object is what gets registered.
			__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin( this,"OutputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
		}
	}

	[ Category( "OpenWire" ), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Browsable(true) , Description("The Audio Output Pin of the player.")]
	public OpenWire.Proxy.SourcePin AudioOutputPin
	{
		get
		{
			OpenWire.Proxy.SourcePin Temp = __m_VCL_AudioOutputPin;
			return Temp;
		}                                                                              

		set
		{
			__m_VCL_AudioOutputPin = new OpenWire.Proxy.SourcePin( this,"AudioOutputPin", value );
			OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );
		}
	}

	[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Description("Returns the Height of the video frame.")]
	public System.Int32 Height
	{
		get
		{
			// Read from the native object on every access using this component's own handle, with
			// nothing cached on the .NET side.
			System.Int32 Temp = Ixvotix.VideoLab.Native.TVLASFPlayer.GetHeight( Get_Own_Handle() );
			return Temp;
		}
	}

	[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Description("Returns the Width of the video frame.")]
	public System.Int32 Width
	{
		get
		{
			System.Int32 Temp = Ixvotix.VideoLab.Native.TVLASFPlayer.GetWidth( Get_Own_Handle() );
			return Temp;
		}
	}

	[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Description("Returns the period between the video frames.")]
	public System.Int64 FramePeriod
	{
		get
		{
			long Temp = Ixvotix.VideoLab.Native.TVLASFPlayer.GetFramePeriod( Get_Own_Handle() );
			return Temp;
		}
	}

	/// <summary>
	/// Registers this class's pins before the base class's, and _VCL_UnRegisterPins deletes them in
	/// the same order.
	/// </summary>
	public override void _VCL_RegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
		OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );
		base._VCL_RegisterPins();
	}

	public override void _VCL_UnRegisterPins()
	{
		OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioOutputPin );
		base._VCL_UnRegisterPins();
	}

	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Does nothing while m_InUpdate is nonzero, as inside the bracketed constructors; otherwise it
	/// reinitializes with Opened false so OpenVcl runs, and drops internal storage unless called
	/// from AddRange.
	/// </summary>
	public override void MakeVCLInstance( bool FromAddRange )
	{
		if( m_InUpdate == 0 )
		{
			_VCL_InitializeDefaults( false, false );
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
	}

	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		Ixvotix.VideoLab.Native.TVLASFPlayer._LoagVCLLibrary_();
		if( !Opened )
			OpenVcl( "TVLASFPlayer", FormInitSection, m_FromDesignMode || m_InUpdate == 0 );
		__m_VCL_OutputPin = new OpenWire.Proxy.SourcePin(this, "OutputPin");
		OpenWire.Proxy.Pin.OWPinRegister( OutputPin );
		__m_VCL_AudioOutputPin = new OpenWire.Proxy.SourcePin(this, "AudioOutputPin");
		OpenWire.Proxy.Pin.OWPinRegister( AudioOutputPin );

		base._VCL_InitializeDefaults(FormInitSection, true);
	}

	/// <summary>
	/// Initializes with Opened true, so OpenVcl is skipped; the third parameter is never read, and
	/// the base always receives false for it.
	/// </summary>
	public ASFPlayer( IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
	{
		// Set only after initialization returns; if anything throws, the finally sees false and
		// disposes through the base before the exception leaves the constructor.
		bool SucceededOrDie = false;
		try
		{
			// m_InUpdate stays raised for the whole initialization, so MakeVCLInstance does
			// nothing during it.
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

	public ASFPlayer( IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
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

	public ASFPlayer( bool FormInitSection ) : base(FormInitSection)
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

	public ASFPlayer( IContainer container) : base(container)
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

	public ASFPlayer( IComponent root ) : base(root)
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

	public ASFPlayer( int unnamed ) : base(100)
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

	public ASFPlayer() : base(100)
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
	/// The m_IsDisposed check keeps a second disposal from deleting and disposing the pins again.
	/// </summary>
	private void ReleasePins()
	{
		if( m_IsDisposed )
			return;
		OpenWire.Proxy.Pin.OWPinDeleted( OutputPin );
		OpenWire.Proxy.Pin.OWPinDeleted( AudioOutputPin );
		IDisposable Temp = __m_VCL_OutputPin as IDisposable;
		if( Temp != null )
		{
			Temp.Dispose();
		}
		Temp = __m_VCL_AudioOutputPin as IDisposable;
		if( Temp != null )
		{
			Temp.Dispose();
		}
	}

	/// <summary>
	/// Pins are released only on explicit disposal; the finally still runs base disposal if
	/// releasing a pin throws, and the finalizer path goes straight to the base.
	/// </summary>
	override protected void Dispose( bool Disposing )
	{
		if( Disposing )
		{
			try
			{
				ReleasePins();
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
