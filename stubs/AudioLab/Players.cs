// Stand-in for the maker's AudioLab library: the ASF player base that the video library's ASF
// player derives from.
using System.ComponentModel;
using Vcl;

namespace Ixvotix.AudioLab
{
	/// <summary>The base of the ASF players; the derived player opens its own native object.</summary>
	public class ASFBasicPlayer : VclComponent
	{
		public ASFBasicPlayer( IComponent root, bool FormInitSection, bool reserved ) : base( root, FormInitSection, reserved ) { }

		public ASFBasicPlayer( bool FormInitSection ) : base( FormInitSection ) { }

		public ASFBasicPlayer( IContainer container ) : base( container ) { }

		public ASFBasicPlayer( IComponent root ) : base( root ) { }

		public ASFBasicPlayer( int reserved ) : base( reserved ) { }
	}
}
