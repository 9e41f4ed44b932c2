using Vcl;

namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Base of the picture adjustment settings (integer and boolean), each bound to its native
	/// sub-object of the adjustment.
	/// </summary>
	[System.ComponentModel.ToolboxItem( false )]
	public class DSAdjustmentProperty : VclProperty
	{
		public DSAdjustmentProperty() { }
		public DSAdjustmentProperty( int handle ) : base( handle ) { }
		public DSAdjustmentProperty( IVclContainer container, int handle, DSAdjustmentProperty other ) : base( container, handle, other ) { }
		public DSAdjustmentProperty( IVclContainer container, int handle ) : base( container, handle ) { }
		public DSAdjustmentProperty( IVclContainer container, string property_name, DSAdjustmentProperty other ) : base( container, property_name, other ) { }
		public DSAdjustmentProperty( IVclContainer container, string property_name ) : base( container, property_name ) { }
		public DSAdjustmentProperty( IVclContainer container ) : base( container ) { }
	}
}
