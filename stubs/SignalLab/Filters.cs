// Stand-ins for the maker's SignalLab library: the types that the video filters name (thread
// buffer synchronization, drawing layers and their collections).
using System.ComponentModel;
using Vcl;

namespace Ixvotix.SignalLab
{
	/// <summary>Type of thread buffer synchronization; the filters name only "off", by two names, sent to the engine as 0.</summary>
	public enum SynchronizeType
	{
		sltSynchronizeOff,
		None = sltSynchronizeOff
	}

	/// <summary>Base of the drawing layer components.</summary>
	public class DrawLayer : VclComponent
	{
		public DrawLayer( IComponent root, bool FormInitSection, bool reserved ) : base( root, FormInitSection, reserved ) { }
		public DrawLayer( bool FormInitSection ) : base( FormInitSection ) { }
		public DrawLayer( IContainer container ) : base( container ) { }
		public DrawLayer( IComponent root ) : base( root ) { }
		public DrawLayer( int reserved ) : base( reserved ) { }
	}

	/// <summary>The layers that a drawing layer works on, bound to its owner's native sub-object of that name.</summary>
	public class LayerCollection : VclProperty
	{
		public LayerCollection( IVclContainer container, string property_name, LayerCollection other ) : base( container, property_name, other ) { }
		public LayerCollection( IVclContainer container, string property_name ) : base( container, property_name ) { }
	}
}
