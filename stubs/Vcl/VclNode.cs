// Stand-in for the wrapper runtime (namespace Vcl): what every wrapper holds of its native object.
// A component opens its own object; a child setting object is bound to a sub-object of its owner by
// name, or to a given handle. Children are listed with their owner, so that the owner's storage
// calls reach them.
using System.Collections.Generic;
using Vcl.Native;

namespace Vcl
{
	/// <summary>A wrapper that can own child setting objects.</summary>
	internal interface IVclOwner : IVclContainer
	{
		int Get_Own_Handle();
		VclNode Node { get; }
	}

	/// <summary>A child setting object, as its owner drives it.</summary>
	internal interface IVclChild
	{
		bool Named { get; }
		void VCL_PopulateStorage( bool InvalidateHandle );
		void VCL_PopulateFromStorage();
		void VCL_DestroyIntStorge();
	}

	internal sealed class VclNode
	{
		internal int Handle;
		internal string ClassName;
		internal string Name;
		internal IVclOwner Owner;
		readonly List<IVclChild> m_Children = new List<IVclChild>();

		/// <summary>The own handle, or the owner's sub-object of this name once the owner has one.</summary>
		internal int Resolve()
		{
			if( Handle != 0 || Owner == null || Name == null )
				return Handle;

			int owner = Owner.Get_Own_Handle();
			return ( owner == 0 ) ? 0 : NativeEngine.GetChild( owner, Name );
		}

		internal void Open( string className, bool createNow )
		{
			ClassName = className;
			if( createNow )
				Make();
		}

		internal void Make()
		{
			if( Handle == 0 && ClassName != null )
				Handle = NativeEngine.Create( ClassName );
		}

		internal void Attach( IVclContainer container, string name, object child )
		{
			Name = name;
			Owner = container as IVclOwner;
			if( Owner != null )
				Owner.Node.Add( child );
		}

		internal void Add( object child )
		{
			IVclChild item = child as IVclChild;
			if( item != null && ! m_Children.Contains( item ) )
				m_Children.Add( item );
		}

		/// <summary>
		/// A child bound by name that is taken off, as a component does when it rebuilds its setting
		/// objects in MakeVCLInstance, first hands its staged values to the native sub-object, where
		/// the child that replaces it reads them.
		/// </summary>
		internal void Remove( object child )
		{
			IVclChild item = child as IVclChild;
			if( m_Children.Remove( item ) && item.Named )
				item.VCL_PopulateFromStorage();
		}

		internal void PopulateStorage( bool InvalidateHandle )
		{
			foreach( IVclChild child in m_Children.ToArray() )
				child.VCL_PopulateStorage( InvalidateHandle );
		}

		internal void PopulateFromStorage()
		{
			foreach( IVclChild child in m_Children.ToArray() )
				child.VCL_PopulateFromStorage();
		}

		internal void DestroyStorage()
		{
			foreach( IVclChild child in m_Children.ToArray() )
				child.VCL_DestroyIntStorge();
		}

		/// <summary>Leaves the owner; an object this node opened itself is destroyed.</summary>
		internal void Close( object self )
		{
			if( Owner != null )
				Owner.Node.m_Children.Remove( self as IVclChild );

			if( ClassName != null )
				NativeEngine.Destroy( Handle );

			Handle = 0;
		}
	}
}
