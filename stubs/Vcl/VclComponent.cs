// Stand-in for the wrapper runtime's (namespace Vcl) base of the non-visual components. `new X()`
// opens the native object at once; built the designer's way (`new X(container)`, properties set,
// ISupportInitialize.EndInit) the values wait in the wrapper's storage until EndInit makes the
// native object and replays them.
using System.ComponentModel;

namespace Vcl
{
	public class VclComponent : Component, IVclOwner, ISupportInitialize
	{
		protected int m_InUpdate;
		protected bool m_FromDesignMode;
		protected bool m_IsDisposed;
		protected VclBinaryData fBinaryData;
		readonly VclNode m_Node = new VclNode();

		VclNode IVclOwner.Node { get { return m_Node; } }

		public VclComponent( IComponent root, bool FormInitSection, bool reserved ) : this( root ) { }

		public VclComponent( bool FormInitSection ) { }

		public VclComponent( IContainer container )
		{
			if( container != null )
				container.Add( this );

			m_FromDesignMode = DesignMode;
		}

		public VclComponent( IComponent root ) : this( ( root != null && root.Site != null ) ? root.Site.Container : null ) { }

		public VclComponent( int reserved ) { }

		public int Get_Own_Handle() { return m_Node.Handle; }

		public int Get_VCL_Handle() { return m_Node.Handle; }

		public virtual bool Get_Has_Storage() { return false; }

		public virtual void VCL_PopulateStorage( bool InvalidateHandle ) { m_Node.PopulateStorage( InvalidateHandle ); }

		public virtual void VCL_PopulateFromStorage() { m_Node.PopulateFromStorage(); }

		public virtual void VCL_DestroyIntStorge() { m_Node.DestroyStorage(); }

		public virtual void _VCL_RegisterPins() { }

		public virtual void _VCL_UnRegisterPins() { }

		public virtual VclBinaryData InternalData
		{
			get { return fBinaryData; }
			set { fBinaryData = value; }
		}

		/// <summary>Makes the native object; unless FromAddRange, staged values are dropped.</summary>
		public virtual void MakeVCLInstance( bool FromAddRange )
		{
			m_Node.Make();
			if( ! FromAddRange )
				VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened ) { }

		protected void OpenVcl( string nativeClass, bool FormInitSection, bool createNow )
		{
			m_Node.Open( nativeClass, createNow );
		}

		public void Remove_VCL_Child( object child ) { m_Node.Remove( child ); }

		/// <summary>With a native object, its values are taken into storage until EndInit.</summary>
		void ISupportInitialize.BeginInit()
		{
			if( Get_Own_Handle() != 0 )
				VCL_PopulateStorage( false );
		}

		void ISupportInitialize.EndInit()
		{
			if( Get_Own_Handle() == 0 )
				MakeVCLInstance( true );

			VCL_PopulateFromStorage();
		}

		protected override void Dispose( bool disposing )
		{
			if( ! m_IsDisposed && disposing )
			{
				m_IsDisposed = true;
				m_Node.Close( this );
			}

			base.Dispose( disposing );
		}
	}
}
