/*
 * Adds no state of its own to CommonROIMatrixSizeAnchorFilter. Each constructor first runs a base
 * constructor, which does its own default setup, and then runs this class's setup. That setup
 * calls the inherited one, so the Anchor and MaskSize children are built again. If that second
 * setup throws, the base dispose runs before the exception leaves the constructor.
 */
namespace Ixvotix.VideoLab
{
	[System.ComponentModel.Description("Abstract base class for Region Of Interest(ROI) filters with Transformation Matrix.")]
	[System.ComponentModel.ToolboxItem(false)]	
	public class CommonROIMatrixFilterIntermidiate : global::Ixvotix.VideoLab.CommonROIMatrixSizeAnchorFilter
	{
		public override void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// Declared with new rather than override, so each constructor's call binds to this class's
		/// version. The inherited step always receives true as its second flag, whatever Opened
		/// holds.
		/// </summary>
		new protected void _VCL_InitializeDefaults( bool /*__in*/ FormInitSection, bool /*__in*/ Opened )
		{
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		public CommonROIMatrixFilterIntermidiate( System.ComponentModel.IComponent root, bool /*__in*/ FormInitSection, bool /*__in*/ __unnamed002)
			: base( root, FormInitSection, false )
		{
			bool __VCL_TMP_VAR_36 = false;
			try
			{
				// The counter is raised only for the setup call and lowered right after it. It is
				// back to its entry value once construction succeeds.
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				__VCL_TMP_VAR_36 = true;
			}
			finally
			{
				// The flag is still false here only when the setup threw. base.Dispose is a
				// non-virtual call, so the base class tears down what it built, and the exception
				// then reaches the caller.
				if( !__VCL_TMP_VAR_36 ) {
					base.Dispose( true );
				}
			}
		}

		public CommonROIMatrixFilterIntermidiate( System.ComponentModel.IComponent root, bool /*__in*/ FormInitSection)
			: base( root, FormInitSection, false )
		{
			bool __VCL_TMP_VAR_37 = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				__VCL_TMP_VAR_37 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_37 ) {
					base.Dispose( true );
				}
			}
		}

		/// <summary>
		/// Unlike the root and container overloads, this one leaves m_InUpdate alone. It passes
		/// FormInitSection itself, rather than a null test, as the first flag.
		/// </summary>
		public CommonROIMatrixFilterIntermidiate( bool /*__in*/ FormInitSection)
		: base( FormInitSection )
		{
			bool __VCL_TMP_VAR_38 = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				__VCL_TMP_VAR_38 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_38 ) {
					base.Dispose( true );
				}
			}
		}

		public CommonROIMatrixFilterIntermidiate( System.ComponentModel.IContainer container)
			: base( container )
		{
			bool __VCL_TMP_VAR_39 = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				__VCL_TMP_VAR_39 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_39 ) {
					base.Dispose( true );
				}
			}
		}
		public CommonROIMatrixFilterIntermidiate( System.ComponentModel.IComponent root)
			: base( root )
		{
			bool __VCL_TMP_VAR_40 = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				__VCL_TMP_VAR_40 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_40 ) {
					base.Dispose( true );
				}
			}
		}

		public CommonROIMatrixFilterIntermidiate( int __unnamed000) : base( 100 )
		{
			bool __VCL_TMP_VAR_41 = false;
			try
			{
				// There is no root or container to test, so the first flag is false. The second
				// flag is true here, while the parameterless constructor passes false.
				_VCL_InitializeDefaults( false, true );
				__VCL_TMP_VAR_41 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_41 ) {
					base.Dispose( true );
				}
			}
		}

		public CommonROIMatrixFilterIntermidiate() : base( 100 )
		{
			bool __VCL_TMP_VAR_42 = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				__VCL_TMP_VAR_42 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_42 ) {
					base.Dispose( true );
				}
			}
		}
	}
}
