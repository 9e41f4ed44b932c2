// Stand-in for the wrapper runtime's (namespace Vcl) base of collection properties. Each item is
// bound to a native item, a sub-object of the collection's native object; items added while the
// collection has no native object keep their values in their storage until it exists.
using System.Collections;

namespace Vcl
{
	public abstract class VclCollectionProperty<T> : VclProperty where T : VclCollectionItem
	{
		protected readonly ArrayList List = new ArrayList();
		int m_LastItem;

		protected abstract T CreateInstance( IVclContainer container, string property_name, T other );

		protected abstract T CreateInstance( int CollectionItem );

		protected abstract T CreateInstance();

		public VclCollectionProperty() { }

		public VclCollectionProperty( int handle ) : base( handle ) { }

		public VclCollectionProperty( IVclContainer container, int handle, VclCollectionProperty<T> other ) : base( container, handle ) { CopyFrom( other ); }

		public VclCollectionProperty( IVclContainer container, int handle ) : base( container, handle ) { }

		public VclCollectionProperty( IVclContainer container, string property_name, VclCollectionProperty<T> other ) : base( container, property_name ) { CopyFrom( other ); }

		public VclCollectionProperty( IVclContainer container, string property_name ) : base( container, property_name ) { }

		public VclCollectionProperty( IVclContainer container ) : base( container ) { }

		public int Count { get { return List.Count; } }

		protected T GetItem( int index ) { return (T)List[ index ]; }

		protected void SetItem( int index, T value )
		{
			T item = Copy( value );
			Drop( GetItem( index ) );
			List[ index ] = item;
		}

		/// <summary>A new item: on a native item when the collection has a native object, else blank.</summary>
		protected T IntAdd()
		{
			string key = "Item" + ( ++ m_LastItem );
			int collection = Get_Own_Handle();
			T item = ( collection != 0 ) ? CreateInstance( Native.NativeEngine.GetChild( collection, key ) ) : CreateInstance();
			item.m_Node.Attach( this, key, item );
			item.VCLUpdate();
			List.Add( item );
			return item;
		}

		protected T Add() { return IntAdd(); }

		public virtual void Add( int count )
		{
			for( int i = 0; i < count; i ++ )
				IntAdd();
		}

		protected void Add( T value ) { List.Add( Copy( value ) ); }

		protected void Insert( int index, T value ) { List.Insert( index, Copy( value ) ); }

		protected void AddRange( T[] value )
		{
			foreach( T item in value )
				Add( item );
		}

		protected void Remove( int index )
		{
			T item = GetItem( index );
			List.RemoveAt( index );
			Drop( item );
		}

		protected void Remove( T value )
		{
			int index = List.IndexOf( value );
			if( index >= 0 )
				Remove( index );
		}

		/// <summary>A copy of value as a new item of this collection.</summary>
		T Copy( T value )
		{
			if( value == null )
			{
				T item = IntAdd();
				List.Remove( item );
				return item;
			}

			return CreateInstance( this, "Item" + ( ++ m_LastItem ), value );
		}

		void CopyFrom( VclCollectionProperty<T> other )
		{
			if( other != null )
				foreach( T item in other.List )
					Add( item );
		}

		/// <summary>An empty collection takes up the items that its native object already holds.</summary>
		public override void VCL_PopulateFromStorage()
		{
			Native.NativeObject native = Native.NativeEngine.Find( Get_Own_Handle() );
			if( native != null && List.Count == 0 )
				foreach( System.Collections.Generic.KeyValuePair<string, int> pair in new System.Collections.Generic.Dictionary<string, int>( native.Children ) )
				{
					T item = CreateInstance( pair.Value );
					item.m_Node.Attach( this, pair.Key, item );
					List.Add( item );
					m_LastItem = System.Math.Max( m_LastItem, int.Parse( pair.Key.Substring( 4 ) ) );
				}

			base.VCL_PopulateFromStorage();
		}

		void Drop( T item )
		{
			Native.NativeEngine.Destroy( item.Get_Own_Handle() );
			item.Dispose();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ! m_IsDisposed )
				foreach( T item in List.ToArray() )
					item.Dispose();

			base.Dispose( disposing );
		}
	}
}
