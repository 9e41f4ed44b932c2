/*
 * Gives ROI filters a MaskSize child object that the filter creates, replaces and disposes. Each
 * constructor first runs the base constructor and then this class's default setup. That setup
 * swaps in a new MaskSize named "MaskSize" and runs the CommonROIFilter setup with its second flag
 * set to true. Storage clearing reaches the MaskSize before the base. Dispose(true) frees the
 * MaskSize inside try and runs the base dispose in finally.
 */
namespace Ixvotix.VideoLab
{
	[System.ComponentModel.Description("Abstract base class for Region Of Interest(ROI) filters with Transformation Matrix.")]
	[System.ComponentModel.ToolboxItem(false)]	
	public class CommonROIMatrixSizeFilter : global::Ixvotix.VideoLab.CommonROIFilter
	{
		/// <summary>
		/// Non-null after any constructor returns, because setup and setter both assign a new
		/// MaskSize. VCL_DestroyIntStorge depends on that, since it does not check.
		/// </summary>
		global::Ixvotix.VideoLab.MaskSize __m_VCL_MaskSize;
		[System.ComponentModel.Description("The size of the mask to be used by the filter in pixels.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public global::Ixvotix.VideoLab.MaskSize MaskSize
		{
			get { return __m_VCL_MaskSize; }
			set
			{
				// Replaces rather than stores value. The old child is handed to Remove_VCL_Child,
				// and a new MaskSize is built with this filter, the name "MaskSize" and value. The
				// getter therefore returns the new object, not value.
				Remove_VCL_Child( __m_VCL_MaskSize );
				__m_VCL_MaskSize		= new global::Ixvotix.VideoLab.MaskSize( this, "MaskSize", value );
			}
		}
		public override void VCL_DestroyIntStorge()
		{
			// The child's storage is cleared before the base clears its own.
			__m_VCL_MaskSize.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// Hides the CommonROIFilter method, so a call from a constructor here binds to this
		/// version. Subclass setups reach it through base calls.
		/// </summary>
		new protected void _VCL_InitializeDefaults( bool /*__in*/ FormInitSection, bool /*__in*/ Opened )
		{
			Remove_VCL_Child( __m_VCL_MaskSize );
			__m_VCL_MaskSize		= new global::Ixvotix.VideoLab.MaskSize( this, "MaskSize" );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		/// <summary>
		/// The base constructor gets false for its third flag. This class's setup then runs with
		/// true for Opened, and m_InUpdate is raised around it.
		/// </summary>
		public CommonROIMatrixSizeFilter( System.ComponentModel.IComponent root, bool /*__in*/ FormInitSection, bool /*__in*/ __unnamed002)
			: base( root, FormInitSection, false )
		{
			bool __VCL_TMP_VAR_18 = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				__VCL_TMP_VAR_18 = true;
			}
			finally
			{
				// The flag is still false only when setup threw. The base dispose then releases
				// what the base constructor built, and the exception propagates.
				if( !__VCL_TMP_VAR_18 ) {
					base.Dispose( true );
				}
			}
		}

		public CommonROIMatrixSizeFilter( System.ComponentModel.IComponent root, bool /*__in*/ FormInitSection)
			: base( root, FormInitSection, false )
		{
			bool __VCL_TMP_VAR_19 = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				__VCL_TMP_VAR_19 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_19 ) {
					base.Dispose( true );
				}
			}
		}

		public CommonROIMatrixSizeFilter( bool /*__in*/ FormInitSection)
		: base( FormInitSection )
		{
			bool __VCL_TMP_VAR_22 = false;
			try
			{
				// With no root or container, FormInitSection itself is the first flag, and
				// m_InUpdate is not changed.
				_VCL_InitializeDefaults( FormInitSection, false );
				__VCL_TMP_VAR_22 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_22 ) {
					base.Dispose( true );
				}
			}
		}

		public CommonROIMatrixSizeFilter( System.ComponentModel.IContainer container)
			: base( container )
		{
			bool __VCL_TMP_VAR_23 = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				__VCL_TMP_VAR_23 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_23 ) {
					base.Dispose( true );
				}
			}
		}
		public CommonROIMatrixSizeFilter( System.ComponentModel.IComponent root)
			: base( root )
		{
			bool __VCL_TMP_VAR_24 = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				__VCL_TMP_VAR_24 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_24 ) {
					base.Dispose( true );
				}
			}
		}

		/// <summary>
		/// Chains to the base integer constructor with 100. It then runs setup with false for
		/// FormInitSection and true for Opened.
		/// </summary>
		public CommonROIMatrixSizeFilter( int __unnamed000) : base( 100 )
		{
			bool __VCL_TMP_VAR_25 = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				__VCL_TMP_VAR_25 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_25 ) {
					base.Dispose( true );
				}
			}
		}

		public CommonROIMatrixSizeFilter() : base( 100 )
		{
			bool __VCL_TMP_VAR_26 = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				__VCL_TMP_VAR_26 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_26 ) {
					base.Dispose( true );
				}
			}
		}

		void __TmpFree()
		{
			// Returns early once m_IsDisposed is set, so the MaskSize is not disposed again
			// through this method.
			if( m_IsDisposed )
				return;
			{
				System.IDisposable __VCL_TMP_VAR_27 = __m_VCL_MaskSize;
				if( __VCL_TMP_VAR_27 != null ) {
					__VCL_TMP_VAR_27.Dispose();
				}
			}
		}

		protected override void Dispose( bool /*__in*/ __VCL_Disposing )
		{
			// On the finalizer path, where the argument is false, the MaskSize is not touched, as
			// in the standard dispose pattern.
			if( __VCL_Disposing )
			{
				try
				{
					__TmpFree();
				}
				finally
				{
					// Runs even when freeing the MaskSize throws, so base cleanup is not skipped.
					base.Dispose( true );
				}
				return;
			}
			base.Dispose( false );
		}
	}
}
