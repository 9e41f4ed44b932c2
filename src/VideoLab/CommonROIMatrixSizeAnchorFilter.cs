/*
 * Adds an Anchor child object of type Point to the mask-size filter and ties its lifetime to the
 * filter. Default setup replaces any existing Anchor with a new Point named "Anchor" before
 * handing on to the MaskSize level, so the child exists once a constructor returns normally.
 * Storage clearing and disposal both reach this child first and then the base. Disposal frees the
 * Anchor inside try and runs the base in finally, so base cleanup still happens if freeing the
 * Anchor throws.
 */
namespace Ixvotix.VideoLab
{
	[System.ComponentModel.Description("Abstract base class for Region Of Interest(ROI) filters with Transformation Matrix.")]
	[System.ComponentModel.ToolboxItem(false)]	
	public class CommonROIMatrixSizeAnchorFilter : global::Ixvotix.VideoLab.CommonROIMatrixSizeFilter
	{
		/// <summary>
		/// Holds a Point after construction, since the default setup and the setter both assign a
		/// new instance. VCL_DestroyIntStorge calls into it without a null check.
		/// </summary>
		global::Ixvotix.VideoLab.Point __m_VCL_Anchor;

		[System.ComponentModel.Description("The Anchor cell for the mask alignment with respect to the position of the input pixel.")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public global::Ixvotix.VideoLab.Point Anchor
		{
			get { return __m_VCL_Anchor; }
			set
			{
				// The given Point is not kept. The previous child goes to Remove_VCL_Child, then a
				// new Point is built from this filter, the name "Anchor" and value. Afterwards the
				// getter returns that new instance, not the object that was assigned.
				Remove_VCL_Child( __m_VCL_Anchor );
				__m_VCL_Anchor			= new global::Ixvotix.VideoLab.Point( this, "Anchor", value );
			}
		}
		public override void VCL_DestroyIntStorge()
		{
			// The Anchor's storage is cleared first, then the MaskSize level and the base through
			// the inherited call.
			__m_VCL_Anchor.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// When a subclass is constructed this runs more than once: once from this class's
		/// constructor and again through the subclass's own setup. That is why the current Anchor
		/// is removed before a new one replaces it.
		/// </summary>
		new protected void _VCL_InitializeDefaults( bool /*__in*/ FormInitSection, bool /*__in*/ Opened )
		{
			Remove_VCL_Child( __m_VCL_Anchor );
			__m_VCL_Anchor			= new global::Ixvotix.VideoLab.Point( this, "Anchor" );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		public CommonROIMatrixSizeAnchorFilter( System.ComponentModel.IComponent root, bool /*__in*/ FormInitSection, bool /*__in*/ __unnamed002)
			: base( root, FormInitSection, false )
		{
			bool __VCL_TMP_VAR_28 = false;
			try
			{
				++m_InUpdate;
				// Root null gives FormInitSection false here, whatever the caller passed as
				// FormInitSection.
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				__VCL_TMP_VAR_28 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_28 ) {
					base.Dispose( true );
				}
			}
		}

		public CommonROIMatrixSizeAnchorFilter( System.ComponentModel.IComponent root, bool /*__in*/ FormInitSection)
			: base( root, FormInitSection, false )
		{
			bool __VCL_TMP_VAR_29 = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				__VCL_TMP_VAR_29 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_29 ) {
					base.Dispose( true );
				}
			}
		}

		public CommonROIMatrixSizeAnchorFilter( bool /*__in*/ FormInitSection)
		: base( FormInitSection )
		{
			bool __VCL_TMP_VAR_30 = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				__VCL_TMP_VAR_30 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_30 ) {
					base.Dispose( true );
				}
			}
		}

		public CommonROIMatrixSizeAnchorFilter( System.ComponentModel.IContainer container)
			: base( container )
		{
			bool __VCL_TMP_VAR_31 = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				__VCL_TMP_VAR_31 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_31 ) {
					base.Dispose( true );
				}
			}
		}
		public CommonROIMatrixSizeAnchorFilter( System.ComponentModel.IComponent root)
			: base( root )
		{
			bool __VCL_TMP_VAR_32 = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				__VCL_TMP_VAR_32 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_32 ) {
					base.Dispose( true );
				}
			}
		}

		public CommonROIMatrixSizeAnchorFilter( int __unnamed000) : base( 100 )
		{
			bool __VCL_TMP_VAR_33 = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				__VCL_TMP_VAR_33 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_33 ) {
					base.Dispose( true );
				}
			}
		}

		public CommonROIMatrixSizeAnchorFilter() : base( 100 )
		{
			bool __VCL_TMP_VAR_34 = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				__VCL_TMP_VAR_34 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_34 ) {
					base.Dispose( true );
				}
			}
		}

		void __TmpFree()
		{
			// Does nothing once m_IsDisposed is set, so the Anchor is not disposed through this
			// path after that point.
			if( m_IsDisposed )
				return;
			{
				System.IDisposable __VCL_TMP_VAR_35 = __m_VCL_Anchor;
				if( __VCL_TMP_VAR_35 != null ) {
					__VCL_TMP_VAR_35.Dispose();
				}
			}
		}

		protected override void Dispose( bool /*__in*/ __VCL_Disposing )
		{
			// Only the disposing path frees the Anchor. With false the call goes straight to the
			// base and owned objects are left alone, as in the standard dispose pattern.
			if( __VCL_Disposing )
			{
				try
				{
					__TmpFree();
				}
				finally
				{
					// In finally, so the base still disposes if the Anchor's Dispose throws.
					base.Dispose( true );
				}
				return;
			}
			base.Dispose( false );
		}
	}
}
