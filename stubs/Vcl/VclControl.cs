// Stand-in for the wrapper runtime's (namespace Vcl) base of the visual components: a Windows
// Forms control with the same native life cycle as VclComponent, and the links that other
// components keep to it.
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace Vcl
{
	public class VclControl : System.Windows.Forms.Control, IVclOwner, ISupportInitialize
	{
		protected int m_InUpdate;
		protected bool m_FromDesignMode;
		protected bool m_IsDisposed;
		protected VclBinaryData fBinaryData;
		readonly VclNode m_Node = new VclNode();
		readonly List<object> m_CompLinks = new List<object>();

		VclNode IVclOwner.Node { get { return m_Node; } }

		public VclControl( IComponent root, bool FormInitSection, bool reserved ) : this( root ) { }

		public VclControl( bool FormInitSection ) { }

		public VclControl( IContainer container )
		{
			if( container != null )
				container.Add( this );

			m_FromDesignMode = DesignMode;
		}

		public VclControl( IComponent root ) : this( ( root != null && root.Site != null ) ? root.Site.Container : null ) { }

		public VclControl( int reserved ) { }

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

		/// <summary>The components that refer to this control, such as a preview shown in it.</summary>
		public IList<object> CompLinks { get { return m_CompLinks.AsReadOnly(); } }

		public void _AddCompLink( object component )
		{
			if( ! m_CompLinks.Contains( component ) )
				m_CompLinks.Add( component );
		}

		public void _RemoveCompLink( object component ) { m_CompLinks.Remove( component ); }

		void ISupportInitialize.BeginInit()
		{
			if( Get_Own_Handle() != 0 )
				VCL_PopulateStorage( false );
		}

		void ISupportInitialize.EndInit()
		{
			bool made = Get_Own_Handle() == 0;
			if( made )
				MakeVCLInstance( true );

			VCL_PopulateFromStorage();

			// A component linked while this control had no native object, such as a preview shown
			// in it, applies the link now.
			if( made && Get_Own_Handle() != 0 )
				foreach( IVclChild link in m_CompLinks.OfType<IVclChild>().ToArray() )
					link.VCL_PopulateFromStorage();
		}

		protected override void Dispose( bool disposing )
		{
			if( ! m_IsDisposed && disposing )
			{
				m_IsDisposed = true;
				m_CompLinks.Clear();
				m_Node.Close( this );
			}

			base.Dispose( disposing );
		}
	}
}
