// Stand-in for the wrapper runtime's (namespace Vcl) base of the setting objects that components
// expose as properties. A child made with an owner and a property name is bound to the owner's
// native sub-object of that name; one made with a handle is bound to that handle. While neither
// exists, the subclass keeps the values in its storage.
using System;

namespace Vcl
{
	public class VclProperty : IVclOwner, IVclChild, IDisposable
	{
		protected bool m_IsDisposed;
		protected VclBinaryData fBinaryData;
		internal readonly VclNode m_Node = new VclNode();

		VclNode IVclOwner.Node { get { return m_Node; } }

		bool IVclChild.Named { get { return m_Node.Name != null; } }

		public VclProperty() { }

		public VclProperty( int handle ) { m_Node.Handle = handle; }

		public VclProperty( IVclContainer container, int handle, VclProperty other ) : this( container, handle ) { }

		public VclProperty( IVclContainer container, int handle )
		{
			m_Node.Handle = handle;
			m_Node.Attach( container, null, this );
		}

		public VclProperty( IVclContainer container, string property_name, VclProperty other ) : this( container, property_name ) { }

		public VclProperty( IVclContainer container, string property_name ) { m_Node.Attach( container, property_name, this ); }

		public VclProperty( IVclContainer container ) { m_Node.Attach( container, null, this ); }

		public int Get_Own_Handle() { return m_Node.Resolve(); }

		public int Get_VCL_Handle() { return m_Node.Resolve(); }

		public virtual bool Get_Has_Storage() { return false; }

		public virtual void VCL_PopulateStorage( bool InvalidateHandle ) { m_Node.PopulateStorage( InvalidateHandle ); }

		public virtual void VCL_PopulateFromStorage() { m_Node.PopulateFromStorage(); }

		public virtual void VCL_DestroyIntStorge() { m_Node.DestroyStorage(); }

		public virtual VclBinaryData InternalData
		{
			get { return fBinaryData; }
			set { fBinaryData = value; }
		}

		public void Remove_VCL_Child( object child ) { m_Node.Remove( child ); }

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		protected virtual void Dispose( bool disposing )
		{
			if( m_IsDisposed )
				return;

			m_IsDisposed = true;
			m_Node.Close( this );
		}
	}

	/// <summary>An item of a VclCollectionProperty; the collection binds it to a native item.</summary>
	public class VclCollectionItem : VclProperty
	{
		public VclCollectionItem() { }

		public VclCollectionItem( int handle ) : base( handle ) { }

		public VclCollectionItem( IVclContainer container, int handle, VclCollectionItem other ) : base( container, handle ) { }

		public VclCollectionItem( IVclContainer container, int handle ) : base( container, handle ) { }

		public VclCollectionItem( IVclContainer container, string property_name, VclCollectionItem other ) : base( container, property_name ) { }

		public VclCollectionItem( IVclContainer container, string property_name ) : base( container, property_name ) { }

		public VclCollectionItem( IVclContainer container ) : base( container ) { }

		public virtual void VCLUpdate() { }
	}
}
