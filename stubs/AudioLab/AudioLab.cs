// Stand-ins for the maker's AudioLab library: the types that more than one part of the video
// library names.
using Vcl;

namespace Ixvotix.AudioLab
{
	/// <summary>The settings of a component's DirectShow graph, bound to its native "Graph" sub-object.</summary>
	public class DSGraph : VclProperty
	{
		public DSGraph() { }
		public DSGraph( int handle ) : base( handle ) { }
		public DSGraph( IVclContainer container, int handle, DSGraph other ) : base( container, handle, other ) { }
		public DSGraph( IVclContainer container, int handle ) : base( container, handle ) { }
		public DSGraph( IVclContainer container, string property_name, DSGraph other ) : base( container, property_name, other ) { }
		public DSGraph( IVclContainer container, string property_name ) : base( container, property_name ) { }
		public DSGraph( IVclContainer container ) : base( container ) { }
	}

	/// <summary>An audio format as the engine reports it.</summary>
	public struct WaveFormatExtensible
	{
	}
}
