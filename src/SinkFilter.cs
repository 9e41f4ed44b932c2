/*
 * A component with one video input pin of type SinkPin, named InputPin, whose lifetime is tied to
 * OpenWire pin registration. The pin is created and registered in _VCL_InitializeDefaults,
 * registered or removed again when pin registration or unregistration is asked for, and reported
 * deleted then disposed when the component is disposed. Every constructor runs the defaults inside
 * a try block that disposes the component through the base and rethrows if they fail.
 */
namespace Ixvotix
{
namespace VideoLab
{
[System.ComponentModel.Description( "Basic abstract class for filters with video input." )]
[System.ComponentModel.ToolboxItem( false )]
public class SinkFilter : Vcl.VclComponent
{
	OpenWire.Proxy.SinkPin __m_VCL_InputPin;
[ System.ComponentModel.Description( "The Video Input Pin of the filter." ) ]
[ System.ComponentModel.Browsable( true ) ]
[ System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
[ System.ComponentModel.Category( "OpenWire" ) ]
public OpenWire.Proxy.SinkPin InputPin
{
	get	{ return __m_VCL_InputPin; } // get
	// Assigning builds a fresh pin owned by this component, named InputPin and made from value,
	// then registers the new pin.
	set	{ __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin", value );  OpenWire.Proxy.Pin.OWPinRegister( InputPin ); } // set
} // InputPin

public override void _VCL_RegisterPins()
{
	// Registers this class's pin before the base registers its own.
	OpenWire.Proxy.Pin.OWPinRegister( InputPin );
	base._VCL_RegisterPins();
}

public override void _VCL_UnRegisterPins()
{
	OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
	base._VCL_UnRegisterPins();
}

public override void VCL_DestroyIntStorge()
{
	// Only the base holds storage to release here; the pin is handled in internalDestroy.
	base.VCL_DestroyIntStorge();
} // VCL_DestroyIntStorge

protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
{
	// The pin exists and is registered before base defaults run; a subclass that runs these
	// defaults again keeps the pin made the first time.
	if( __m_VCL_InputPin == null ) { __m_VCL_InputPin = new OpenWire.Proxy.SinkPin( this, "InputPin" );  OpenWire.Proxy.Pin.OWPinRegister( InputPin ); }
	base._VCL_InitializeDefaults( FormInitSection, true );
} // _VCL_InitializeDefaults

public
 SinkFilter( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) :
	base( root, FormInitSection, false )
{
	try
	{
		// The update counter is raised only around the defaults call, after the base constructor
		// has already run.
		++ m_InUpdate;
		_VCL_InitializeDefaults( root != null, true );
		-- m_InUpdate;
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
} // SinkFilter

public
 SinkFilter( System.ComponentModel.IComponent root, bool FormInitSection ) :
	base( root, FormInitSection, false )
{
	try
	{
		++ m_InUpdate;
		_VCL_InitializeDefaults( root != null, false );
		-- m_InUpdate;
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
} // SinkFilter

public
 SinkFilter( bool FormInitSection ) :
	base( FormInitSection )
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
} // SinkFilter

public
 SinkFilter( System.ComponentModel.IContainer container ) :
	base( container )
{
	try
	{
		++ m_InUpdate;
		_VCL_InitializeDefaults( container != null, false );
		-- m_InUpdate;
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
} // SinkFilter

public
 SinkFilter( System.ComponentModel.IComponent root ) :
	base( root )
{
	try
	{
		++ m_InUpdate;
		_VCL_InitializeDefaults( root != null, false );
		-- m_InUpdate;
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
} // SinkFilter

/// <summary>
/// The int argument is ignored, and the base is built with 100 as in the parameterless constructor.
/// </summary>
public
 SinkFilter( int __unnamed000 ) : base( 100 )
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
} // SinkFilter

public SinkFilter() : base( 100 )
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
} // SinkFilter

void internalDestroy()
{
	if( ! m_IsDisposed )
	{
		// The pin is reported deleted to OpenWire before it is disposed, and only while the
		// component is not yet disposed.
		OpenWire.Proxy.Pin.OWPinDeleted( InputPin );
		System.IDisposable intf = __m_VCL_InputPin as System.IDisposable;
		if( intf != null ) { intf.Dispose(); }; // if
	} // if
} // internalDestroy

override protected void Dispose( bool Disposing )
{
	if( Disposing )
	{
		try
		{
			internalDestroy();
		} // try
		finally
		{
			base.Dispose( Disposing );
		} // finally
	} // if
	else
		base.Dispose( Disposing );
} // Dispose

} // SinkFilter
} // VideoLab
} // Ixvotix
