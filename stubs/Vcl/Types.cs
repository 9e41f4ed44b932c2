// Stand-ins for the wrapper runtime's (namespace Vcl) small types: the container interface, the
// string list the engine fills, binary property data, the mouse button, the designer converter and
// collection editor.
using System;
using System.Collections.Generic;

namespace Vcl
{
	/// <summary>What a child setting object asks of its owner.</summary>
	public interface IVclContainer
	{
		bool Get_Has_Storage();
	}

	/// <summary>A list of strings that the engine fills.</summary>
	public class Strings : List<string>
	{
	}

	/// <summary>Binary data of a component, kept for its owner.</summary>
	public class VclBinaryData
	{
		object m_Owner;

		public void SetOwner( object owner ) { m_Owner = owner; }
	}

	public enum MouseButton { mbLeft, mbRight, mbMiddle }

	public class VCLCopmonentConverter : System.ComponentModel.ComponentConverter
	{
		public VCLCopmonentConverter( Type type ) : base( type ) { }
	}

	public class VCLCustomCollectionEditor<TCollection, TItem> : System.ComponentModel.Design.CollectionEditor
	{
		public VCLCustomCollectionEditor( Type type ) : base( type ) { }

		protected override Type CreateCollectionItemType() { return typeof( TItem ); }
	}
}
