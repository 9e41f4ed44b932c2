/*
 * A DirectShow logger component that owns one graph property object on top of the shared logger
 * base. Each constructor creates the graph through _VCL_InitializeDefaults, then runs the base
 * defaults, and disposes the base if that fails. Assigning Graph stores a new graph object bound
 * to this component and the "Graph" name. Dispose releases the graph before the base.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Ixvotix
{
namespace VideoLab
{
/* _CODE_TOP_START_ */
    [Description("Basic abstract class for DirectShow video logger components.")]
    public class DSCommonLogger : BaseCommonLogger
    {
        public override void VCL_PopulateFromStorage()
        {
            var Result = Get_Own_Handle();

            base.VCL_PopulateFromStorage();
        }

        Ixvotix.AudioLab.DSGraph __m_VCL_Graph;
        [Description("The DirectShow Graph."), Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Ixvotix.AudioLab.DSGraph Graph
        {
            get { return __m_VCL_Graph; }
            set { __m_VCL_Graph = new Ixvotix.AudioLab.DSGraph( this, "Graph", value ); }
        }

        /// <summary>
        /// The graph is created before the base defaults run, so it already exists while they
        /// execute.
        /// </summary>
        protected void _VCL_InitializeDefaults( bool FormInitSection )
        {
            __m_VCL_Graph = new Ixvotix.AudioLab.DSGraph( this, "Graph" );
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        public DSCommonLogger( bool FormInitSection ) : base( FormInitSection )
        {
            // The flag stays false if initialization throws, so the finally block disposes the
            // base before the exception propagates.
            bool ReferenceCanceled = false;
            try
            {
				_VCL_InitializeDefaults( FormInitSection );
                ReferenceCanceled = true;
            }
            finally
            {
				if( !ReferenceCanceled )
					base.Dispose( true );
            }
        }

        public DSCommonLogger( System.ComponentModel.IComponent root ) : base( root )
        {
            bool ReferenceCanceled = false;
            try
            {
				// Passes true for form initialization only when a root component was supplied.
				_VCL_InitializeDefaults( root != null );
                ReferenceCanceled = true;
            }
            finally
            {
				if( !ReferenceCanceled )
					base.Dispose( true );
            }
        }
        
        public DSCommonLogger() : base()
        {
            bool ReferenceCanceled = false;
            try
            {
				_VCL_InitializeDefaults( false );
                ReferenceCanceled = true;
            }
            finally
            {
				if( !ReferenceCanceled )
					base.Dispose( true );
            }
        }

        private void CleanUp()
        {
            (__m_VCL_Graph as IDisposable)?.Dispose();
        }



        protected override void Dispose( bool Disposing )
        {
			if( Disposing )
			{
				try
				{
                    // The base is disposed in the finally block, so it is released even when
                    // disposing the graph throws.
                    CleanUp();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
                base.Dispose( false );
        }
   
    }
/* _CODE_TOP_END_ */
}
}
