/*
 * A filter component that adds two owned property objects, a mask size and an anchor point, on top
 * of the region-of-interest base. Every constructor builds both objects through
 * _VCL_InitializeDefaults, which then runs the base defaults, and disposes the base if that step
 * throws. A property setter replaces the held object with a new one bound to this component and
 * the property name. Dispose releases both objects before the base.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Ixvotix
{
namespace VideoLab
{
    [Description("Abstract base class for Region Of Interest(ROI) filters with Transformation Matrix.")]
    public class CommonROIMatrixFilter : CommonROIFilter
    {
        MaskSize __m_VCL_MaskSize;
        [Description("The size of the mask to be used by the filter in pixels."), Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public MaskSize MaskSize
        {
            get { return __m_VCL_MaskSize; }
            // The setter keeps a new MaskSize built from this owner, the name and the given value,
            // so the held object is never the caller's own instance.
            set { __m_VCL_MaskSize = new MaskSize( this, "MaskSize", value ); }
        }

        Point __m_VCL_Anchor;
        [Description("The Anchor cell for the mask alignment with respect to the position of the input pixel."), Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor)), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Point Anchor
        {
            get { return __m_VCL_Anchor; }
            set { __m_VCL_Anchor = new Point( this, "Anchor", value ); }
        }

        /// <summary>
        /// Both property objects are created before the base defaults run, and true is passed as
        /// the base's second argument on every call.
        /// </summary>
        protected void _VCL_InitializeDefaults( bool FormInitSection )
        {
            __m_VCL_MaskSize = new MaskSize( this, "MaskSize" );
            __m_VCL_Anchor = new Point( this, "Anchor" );
            base._VCL_InitializeDefaults( FormInitSection, true );
        }

        public CommonROIMatrixFilter( bool FormInitSection ) : base( FormInitSection )
        {
            bool ReferenceCanceled = false;
            // The flag becomes true only after initialization finishes; if initialization throws,
            // the finally block disposes the base while the exception continues outward.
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

        public CommonROIMatrixFilter( System.ComponentModel.IComponent root ) : base( root )
        {
            bool ReferenceCanceled = false;
            try
            {
				// A non-null root is treated as the form-initialization case.
				_VCL_InitializeDefaults( root != null );
                ReferenceCanceled = true;
            }
            finally
            {
				if( !ReferenceCanceled )
					base.Dispose( true );
            }
        }
        
        public CommonROIMatrixFilter() : base()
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
            (__m_VCL_MaskSize as IDisposable)?.Dispose();
            (__m_VCL_Anchor as IDisposable)?.Dispose();
        }



        /// <summary>
        /// On the finalizer path (Disposing false) the owned property objects are not touched and
        /// only the base is released.
        /// </summary>
        protected override void Dispose( bool Disposing )
        {
			if( Disposing )
			{
				try
				{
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
}
}
