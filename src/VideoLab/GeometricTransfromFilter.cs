/*
 * Geometric transformation filters get two child settings objects, Size and VideoFormat, on top of
 * CommonROISizeFilter. They also hold binary data that is given this filter as owner. Default
 * setup replaces both children with new ones bound to this filter under their property names, then
 * runs the inherited setup. Teardown follows one order: Size, then VideoFormat, then the base,
 * both for storage clearing and for disposal.
 */
namespace Ixvotix.VideoLab
{
	[System.ComponentModel.Description("Abstract base class for geometric transformation filters.")]
	[System.ComponentModel.ToolboxItem(false)]	
	public class GeometricTransfromFilter : global::Ixvotix.VideoLab.CommonROISizeFilter
	{
		/// <summary>
		/// Both children are set by every constructor through the default setup and are replaced,
		/// never nulled, by their setters. VCL_DestroyIntStorge calls into both without a check.
		/// </summary>
		global::Ixvotix.VideoLab.FilterAutoSizebleOutput __m_VCL_Size;
		global::Ixvotix.VideoLab.VideoFormatSettings __m_VCL_VideoFormat;
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("Specifies how the output frame size will be calculated.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		public global::Ixvotix.VideoLab.FilterAutoSizebleOutput Size
		{
			get { return __m_VCL_Size; }
			set
			{
				// Builds a new FilterAutoSizebleOutput with this filter as container. Its
				// constructor copies Mode from value's storage if set there, otherwise from
				// value's native property if value has an own handle. It copies nothing if value
				// is null. The getter then returns the new object, not value.
				Remove_VCL_Child( __m_VCL_Size );
				__m_VCL_Size			= new global::Ixvotix.VideoLab.FilterAutoSizebleOutput( this, "Size", value );
			}
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Description("Specifies how the output video format will be calculated.")]	
		public global::Ixvotix.VideoLab.VideoFormatSettings VideoFormat
		{
			get { return __m_VCL_VideoFormat; }
			set
			{
				// Same replace-rather-than-store pattern as Size: the old child goes to
				// Remove_VCL_Child and a new VideoFormatSettings is built from this filter,
				// "VideoFormat" and value.
				Remove_VCL_Child( __m_VCL_VideoFormat );
				__m_VCL_VideoFormat		= new global::Ixvotix.VideoLab.VideoFormatSettings( this, "VideoFormat", value );
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public override global::Vcl.VclBinaryData InternalData
		{
			get { return fBinaryData; }
			// A null value is stored as is, with no SetOwner call. Any other value is given this
			// filter as owner through SetOwner.
			set {
				fBinaryData = value;
				if( fBinaryData != null ) {
					fBinaryData.SetOwner( this );
				}
			}
		}
		public override void VCL_DestroyIntStorge()
		{
			// Clears Size, then VideoFormat, then the inherited storage, in the same order
			// __TmpFree uses for disposal.
			__m_VCL_Size.VCL_DestroyIntStorge();
			__m_VCL_VideoFormat.VCL_DestroyIntStorge();
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// Hides the base setup, so constructors here bind to this version. Both children are
		/// replaced before the inherited setup runs, which gets true as its second flag.
		/// </summary>
		new protected void _VCL_InitializeDefaults( bool /*__in*/ FormInitSection, bool /*__in*/ Opened )
		{
			Remove_VCL_Child( __m_VCL_Size );
			__m_VCL_Size			= new global::Ixvotix.VideoLab.FilterAutoSizebleOutput( this, "Size" );
			Remove_VCL_Child( __m_VCL_VideoFormat );
			__m_VCL_VideoFormat		= new global::Ixvotix.VideoLab.VideoFormatSettings( this, "VideoFormat" );
			base._VCL_InitializeDefaults( FormInitSection, true );
		}
		public GeometricTransfromFilter( System.ComponentModel.IComponent root, bool /*__in*/ FormInitSection, bool /*__in*/ __unnamed002)
			: base( root, FormInitSection, false )
		{
			bool __VCL_TMP_VAR_11 = false;
			try
			{
				// m_InUpdate is raised only around the setup. It is lowered right after, so it
				// ends where it started when construction succeeds.
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				__VCL_TMP_VAR_11 = true;
			}
			finally
			{
				// The flag is still false only if setup threw. The non-virtual base dispose then
				// runs and the exception continues to the caller.
				if( !__VCL_TMP_VAR_11 ) {
					base.Dispose( true );
				}
			}
		}

		public GeometricTransfromFilter( System.ComponentModel.IComponent root, bool /*__in*/ FormInitSection)
			: base( root, FormInitSection, false )
		{
			bool __VCL_TMP_VAR_12 = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				__VCL_TMP_VAR_12 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_12 ) {
					base.Dispose( true );
				}
			}
		}

		public GeometricTransfromFilter( bool /*__in*/ FormInitSection)
		: base( FormInitSection )
		{
			bool __VCL_TMP_VAR_13 = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				__VCL_TMP_VAR_13 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_13 ) {
					base.Dispose( true );
				}
			}
		}

		public GeometricTransfromFilter( System.ComponentModel.IContainer container)
			: base( container )
		{
			bool __VCL_TMP_VAR_14 = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				__VCL_TMP_VAR_14 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_14 ) {
					base.Dispose( true );
				}
			}
		}
		public GeometricTransfromFilter( System.ComponentModel.IComponent root)
			: base( root )
		{
			bool __VCL_TMP_VAR_15 = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				__VCL_TMP_VAR_15 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_15 ) {
					base.Dispose( true );
				}
			}
		}

		/// <summary>
		/// Uses the base integer constructor with 100. Setup then runs with no root, so
		/// FormInitSection is false and Opened is true.
		/// </summary>
		public GeometricTransfromFilter( int __unnamed000) : base( 100 )
		{
			bool __VCL_TMP_VAR_16 = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				__VCL_TMP_VAR_16 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_16 ) {
					base.Dispose( true );
				}
			}
		}

		public GeometricTransfromFilter() : base( 100 )
		{
			bool __VCL_TMP_VAR_17 = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				__VCL_TMP_VAR_17 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_17 ) {
					base.Dispose( true );
				}
			}
		}

		void __TmpFree()
		{
			// Returns early once m_IsDisposed is set. Otherwise each child is disposed in its own
			// block, Size before VideoFormat.
			if( m_IsDisposed )
				return;
			{
				System.IDisposable __VCL_TMP_VAR_21 = __m_VCL_Size;
				if( __VCL_TMP_VAR_21 != null ) {
					__VCL_TMP_VAR_21.Dispose();
				}
			}
			{
				System.IDisposable __VCL_TMP_VAR_20 = __m_VCL_VideoFormat;
				if( __VCL_TMP_VAR_20 != null ) {
					__VCL_TMP_VAR_20.Dispose();
				}
			}
		}

		protected override void Dispose( bool /*__in*/ __VCL_Disposing )
		{
			// Children are freed only when disposing. The false path leaves them to their own
			// finalization and calls only the base.
			if( __VCL_Disposing )
			{
				try
				{
					__TmpFree();
				}
				finally
				{
					// In finally so the base dispose runs even if a child's Dispose throws.
					base.Dispose( true );
				}
				return;
			}
			base.Dispose( false );
		}
	}
}
