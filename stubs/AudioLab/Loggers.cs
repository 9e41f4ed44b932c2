// Stand-ins for the maker's AudioLab library: the audio compression settings of the loggers and the
// DirectShow compression item and collection that the video compression items build on.
using Vcl;

namespace Ixvotix.AudioLab
{
	/// <summary>The audio compression of an AVILogger, bound to its native "AudioCompression" sub-object.</summary>
	public class AudioCompression : VclProperty
	{
		public AudioCompression( IVclContainer container, string property_name, AudioCompression other ) : base( container, property_name, other ) { }
		public AudioCompression( IVclContainer container, string property_name ) : base( container, property_name ) { }
	}

	/// <summary>The audio compression of a DSVideoLogger, bound to its native "AudioCompression" sub-object.</summary>
	public class DSAudioCompression : VclProperty
	{
		public DSAudioCompression( IVclContainer container, string property_name, DSAudioCompression other ) : base( container, property_name, other ) { }
		public DSAudioCompression( IVclContainer container, string property_name ) : base( container, property_name ) { }
	}

	/// <summary>An item of a DirectShow compression collection.</summary>
	public class DSCompressionItem : VclCollectionItem
	{
		public DSCompressionItem() { }
		public DSCompressionItem( int handle ) : base( handle ) { }
		public DSCompressionItem( IVclContainer container, int handle, DSCompressionItem other ) : base( container, handle, other ) { }
		public DSCompressionItem( IVclContainer container, int handle ) : base( container, handle ) { }
		public DSCompressionItem( IVclContainer container, string property_name, DSCompressionItem other ) : base( container, property_name, other ) { }
		public DSCompressionItem( IVclContainer container, string property_name ) : base( container, property_name ) { }
		public DSCompressionItem( IVclContainer container ) : base( container ) { }
	}

	/// <summary>A collection of DirectShow compression items.</summary>
	public abstract class DSCompressionItems<T> : VclCollectionProperty<T> where T : DSCompressionItem
	{
		public DSCompressionItems() { }
		public DSCompressionItems( int handle ) : base( handle ) { }
		public DSCompressionItems( IVclContainer container, int handle, DSCompressionItems<T> other ) : base( container, handle, other ) { }
		public DSCompressionItems( IVclContainer container, int handle ) : base( container, handle ) { }
		public DSCompressionItems( IVclContainer container, string property_name, DSCompressionItems<T> other ) : base( container, property_name, other ) { }
		public DSCompressionItems( IVclContainer container, string property_name ) : base( container, property_name ) { }
		public DSCompressionItems( IVclContainer container ) : base( container ) { }
	}
}
