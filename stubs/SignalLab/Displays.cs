// Stand-ins for the maker's SignalLab library: the bitmap base class and the element position and
// size settings that the displays name.
using Vcl;
using Vcl.Native;

namespace Ixvotix.SignalLab
{
	/// <summary>
	/// A bitmap held by the engine. A subclass makes its native object with VCL_CreateCall and keeps
	/// the handle in m_Handle; disposing destroys it.
	/// </summary>
	public class BasicBitmap : VclComponent
	{
		protected int m_Handle;

		public BasicBitmap( int reserved ) : base( reserved ) { }

		/// <summary>Makes an object of the named class from the library; returns its handle.</summary>
		protected int VCL_CreateCall( int library, string className, string constructorName )
		{
			return NativeEngine.Create( className );
		}

		/// <summary>The handle that the engine's functions take for this bitmap.</summary>
		public int Get_VCL_FunctionHandle() { return m_Handle; }

		protected override void Dispose( bool disposing )
		{
			if( disposing && ! m_IsDisposed )
			{
				NativeEngine.Destroy( m_Handle );
				m_Handle = 0;
			}

			base.Dispose( disposing );
		}
	}

	/// <summary>The offsets of a drawing element, bound to its owner's native sub-object of that name.</summary>
	public class ElementOffsets : VclProperty
	{
		public ElementOffsets( IVclContainer container, string property_name, ElementOffsets other ) : base( container, property_name, other ) { }
		public ElementOffsets( IVclContainer container, string property_name ) : base( container, property_name ) { }
	}

	/// <summary>The size of a drawing element, bound to its owner's native sub-object of that name.</summary>
	public class Element2DSize : VclProperty
	{
		public Element2DSize( IVclContainer container, string property_name, Element2DSize other ) : base( container, property_name, other ) { }
		public Element2DSize( IVclContainer container, string property_name ) : base( container, property_name ) { }
	}
}
