/*
 * A drawing layer that holds a collection of other layers, exposed as AssociatedLayers, which it
 * keeps from construction to disposal. Each constructor builds the base layer, then runs
 * _VCL_InitializeDefaults to create an empty collection, and the property setter swaps in a new
 * collection built from the assigned value. Teardown lets the collection release its storage
 * before the base does, and Dispose(true) disposes the collection before the base disposes.
 */
namespace Ixvotix
{
namespace VideoLab
{
[System.ComponentModel.Description( "Abstract base class for filtering drawing layers." )]
[System.ComponentModel.ToolboxItem( false )]
public class DrawFilterLayer : Ixvotix.SignalLab.DrawLayer
{
	Ixvotix.SignalLab.LayerCollection __m_VCL_AssociatedLayers;
[ System.ComponentModel.Browsable( true ) ]
[ System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Content ) ]
[ System.ComponentModel.Description( "Collection of associated layers to apply the effect on." ) ]
public Ixvotix.SignalLab.LayerCollection AssociatedLayers
{
	get	{ return __m_VCL_AssociatedLayers; } // get
	// Assignment does not keep the given collection: the current one is detached as a child, and a
	// new collection owned by this layer is built from value under the name AssociatedLayers.
	set	{ Remove_VCL_Child( __m_VCL_AssociatedLayers );  __m_VCL_AssociatedLayers = new Ixvotix.SignalLab.LayerCollection( this, "AssociatedLayers", value ); } // set
} // AssociatedLayers

public override void VCL_DestroyIntStorge()
{
	__m_VCL_AssociatedLayers.VCL_DestroyIntStorge();
	base.VCL_DestroyIntStorge();
} // VCL_DestroyIntStorge

protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
{
	// Replaces any collection already present with an empty one; Opened is not used here, and the
	// base always receives true.
	Remove_VCL_Child( __m_VCL_AssociatedLayers );  __m_VCL_AssociatedLayers = new Ixvotix.SignalLab.LayerCollection( this, "AssociatedLayers" );
	base._VCL_InitializeDefaults( FormInitSection, true );
} // _VCL_InitializeDefaults

public
 DrawFilterLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) :
	base( root, FormInitSection, false )
{
	// If the defaults throw, the partly built layer is disposed through the base and the exception
	// goes on to the caller.
	try
	{
		++ m_InUpdate;
		_VCL_InitializeDefaults( root != null, true );
		-- m_InUpdate;
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
} // DrawFilterLayer

public
 DrawFilterLayer( System.ComponentModel.IComponent root, bool FormInitSection ) :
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
} // DrawFilterLayer

public
 DrawFilterLayer( bool FormInitSection ) :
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
} // DrawFilterLayer

public
 DrawFilterLayer( System.ComponentModel.IContainer container ) :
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
} // DrawFilterLayer

public
 DrawFilterLayer( System.ComponentModel.IComponent root ) :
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
} // DrawFilterLayer

/// <summary>
/// The int argument is ignored; this differs from the parameterless constructor only by passing
/// true as Opened.
/// </summary>
public
 DrawFilterLayer( int __unnamed000 ) : base( 100 )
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
} // DrawFilterLayer

public DrawFilterLayer() : base( 100 )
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
} // DrawFilterLayer

void internalDestroy()
{
	if( ! m_IsDisposed )
	{
		System.IDisposable intf = __m_VCL_AssociatedLayers;
		if( intf != null ) { intf.Dispose(); }; // if
	} // if
} // internalDestroy

/// <summary>
/// With Disposing false only the base runs; with true the collection is disposed first, and the
/// base still runs if that throws.
/// </summary>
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

} // DrawFilterLayer
} // VideoLab
} // Ixvotix
