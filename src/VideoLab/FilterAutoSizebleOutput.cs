/*
 * Holds one output-size setting, Mode, either in a local storage object or in a native object
 * reached through a handle. While storage exists, reads and writes go to it. With no storage and a
 * non-zero own handle they go to the native "Mode" integer property. With neither, reads give 0
 * and a write creates storage. VCL_PopulateStorage copies the native value into new storage, and
 * VCL_PopulateFromStorage writes stored values back to the native side and drops the storage.
 */
namespace Ixvotix.VideoLab
{
	[System.ComponentModel.Description("Specifies the auto size settings.")]
	[System.ComponentModel.ToolboxItem(false)]	
	public class FilterAutoSizebleOutput : global::Ixvotix.VideoLab.FilterOutputSize
	{
		/// <summary>
		/// Holds values set while the native side cannot take them. Each slot reports through
		/// IsAssigned whether it was set, so only set values are later written back or copied.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public global::Vcl.VclTmpStorage< global::Ixvotix.VideoLab.AutoSizebleMode > Mode;
		};	
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
		/// <summary>
		/// Constructors of this class test this on a container or on another instance to decide
		/// whether storage should be created or read.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			return( __VCL_TMP_Storage__ != null ) ;
		}

		/// <summary>
		/// Creates storage only if none exists. Existing storage, with any values already in it, is
		/// kept as it is.
		/// </summary>
		public override void VCL_PopulateStorage( bool /*__in*/ InvalidateHandle)
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ __VCL_TMP_VAR_0 = new __T_VCL_TMP_STORAGE__();
				// With no own handle there is nothing to read, so the slot stays unassigned and
				// VCL_PopulateFromStorage will later skip it.
				if( Get_Own_Handle() != 0 ) {
					__VCL_TMP_VAR_0.Mode.Set( Mode );
				}
				// Assigned only after Mode has been read. While the field is still null, the
				// getter reads the native property instead of the new, empty storage.
				__VCL_TMP_Storage__ = __VCL_TMP_VAR_0;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}
		public override void VCL_PopulateFromStorage()
		{
			// Needs both a handle to write to and storage to read from; otherwise only the base
			// step runs.
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				global::Ixvotix.VideoLab.FilterAutoSizebleOutput.__T_VCL_TMP_STORAGE__ __VCL_TMP_VAR_2 = __VCL_TMP_Storage__;
				// Cleared before Mode is assigned. The setter then finds no storage and a non-zero
				// handle, so it writes to the native property rather than back into the storage
				// being emptied.
				__VCL_TMP_Storage__ = null;
				// An unassigned slot leaves the native value unchanged.
				if( __VCL_TMP_VAR_2.Mode.IsAssigned() )
					Mode = __VCL_TMP_VAR_2.Mode.Get();

				System.IDisposable __VCL_TMP_VAR_1 = __VCL_TMP_VAR_2 as System.IDisposable;
				if( __VCL_TMP_VAR_1 != null ) {
					__VCL_TMP_VAR_1.Dispose();
				}
			}

			base.VCL_PopulateFromStorage();
		}
		[System.ComponentModel.Description("Specifies the auto size mode.")]
		[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((object)(global::Ixvotix.VideoLab.AutoSizebleMode)0)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public global::Ixvotix.VideoLab.AutoSizebleMode Mode
		{
			get
			{
				// Storage takes precedence over the handle. For example, with storage and a handle
				// both present, a value set earlier is returned from storage and the native
				// property is not read.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Mode.Get();

				if( Get_Own_Handle() != 0 )
					return (global::Ixvotix.VideoLab.AutoSizebleMode)global::Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Mode" );

				// Neither storage nor a handle: gives mode 0, matching the DefaultValue attribute
				// on this property.
				return (global::Ixvotix.VideoLab.AutoSizebleMode)0;
			}
			set
			{
				// A write with neither storage nor handle creates storage. The value is kept there
				// until a handle exists and VCL_PopulateFromStorage pushes it across.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Mode.Set( value );
				} else {
					// Reached only when storage is null. After the check above, that means the own
					// handle is non-zero.
					global::Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", (int)value );
				}
			}
		}
		public override void VCL_DestroyIntStorge()
		{
			// Discards any stored values without writing them to the native side, then lets the
			// base clear its own storage.
			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable __VCL_TMP_VAR_3 = __VCL_TMP_Storage__ as System.IDisposable;
				if( __VCL_TMP_VAR_3 != null ) {
					__VCL_TMP_VAR_3.Dispose();
				}
				__VCL_TMP_Storage__ = null;
			}
			base.VCL_DestroyIntStorge();
		}
		/// <summary>
		/// Wraps a handle and creates no storage here. Mode therefore goes to the native side when
		/// the own handle is non-zero.
		/// </summary>
		public FilterAutoSizebleOutput( int handle ) : base( handle )
		{
		}

		public FilterAutoSizebleOutput( global::Vcl.IVclContainer container, int handle, global::Ixvotix.VideoLab.FilterAutoSizebleOutput other)
			: base( container, handle, other )
		{
			bool __VCL_TMP_VAR_4 = false;
			try
			{
				// Storage is created before copying, so when the container has storage a copied
				// Mode lands in it.
				if( container.Get_Has_Storage() ) {
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				if( other == null )
				{
					__VCL_TMP_VAR_4 = true;
					return;
				}

				// Copy order: first the other instance's storage, where only an assigned Mode is
				// copied. If the other has neither storage nor own handle, nothing is copied.
				// Otherwise its current Mode is read, which then comes from its native property.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
						Mode = other.__VCL_TMP_Storage__.Mode.Get();
					__VCL_TMP_VAR_4 = true;
					return;
				}
				if( ( !other.Get_Has_Storage()) && (other.Get_Own_Handle() == 0 )) {
					__VCL_TMP_VAR_4 = true;
					return;
				}

				Mode = other.Mode;
				__VCL_TMP_VAR_4 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_4 ) {
					base.Dispose( true );
				}
			}
		}

		public FilterAutoSizebleOutput( global::Vcl.IVclContainer container, int handle)
		: base( container, handle )
		{
			bool __VCL_TMP_VAR_5 = false;
			try
			{
				// Storage is created only when the container has storage, so this object follows
				// its container's mode of holding values.
				if( !container.Get_Has_Storage() )
				{
					__VCL_TMP_VAR_5 = true;
					return;
				}
				else
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					__VCL_TMP_VAR_5 = true;
				}
			}
			finally
			{
				if( !__VCL_TMP_VAR_5 ) {
					base.Dispose( true );
				}
			}
		}

		public FilterAutoSizebleOutput( global::Vcl.IVclContainer container, string property_name, global::Ixvotix.VideoLab.FilterAutoSizebleOutput other )
			: base( container, property_name, other )
		{
			bool __VCL_TMP_VAR_6 = false;
			try
			{
				if( container.Get_Has_Storage() ) {
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				if( other == null )
				{
					__VCL_TMP_VAR_6 = true;
					return;
				}

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
						Mode = other.__VCL_TMP_Storage__.Mode.Get();
					__VCL_TMP_VAR_6 = true;
					return;
				}
				if( ( !other.Get_Has_Storage()) && (other.Get_Own_Handle() == 0 )) {
					__VCL_TMP_VAR_6 = true;
					return;
				}

				Mode = other.Mode;
				__VCL_TMP_VAR_6 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_6 ) {
					base.Dispose( true );
				}
			}
		}

		public FilterAutoSizebleOutput( global::Vcl.IVclContainer container, string property_name)
		: base( container, property_name )
		{
			bool __VCL_TMP_VAR_7 = false;
			try
			{
				if( !container.Get_Has_Storage() )
				{
					__VCL_TMP_VAR_7 = true;
					return;
				}
				else
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					__VCL_TMP_VAR_7 = true;
				}
			}
			finally
			{
				if( !__VCL_TMP_VAR_7 ) {
					base.Dispose( true );
				}
			}
		}

		public FilterAutoSizebleOutput( global::Vcl.IVclContainer container)
		: base( container )
		{
			bool __VCL_TMP_VAR_8 = false;
			try
			{
				if( !container.Get_Has_Storage() )
				{
					__VCL_TMP_VAR_8 = true;
					return;
				}
				else
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					__VCL_TMP_VAR_8 = true;
				}
			}
			finally
			{
				if( !__VCL_TMP_VAR_8 ) {
					base.Dispose( true );
				}
			}
		}

		public FilterAutoSizebleOutput()
		{
			bool __VCL_TMP_VAR_9 = false;
			try
			{
				// Always starts with storage, so Mode is kept locally until a handle exists.
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				__VCL_TMP_VAR_9 = true;
			}
			finally
			{
				if( !__VCL_TMP_VAR_9 ) {
					base.Dispose( true );
				}
			}
		}

		void __TmpFree()
		{
			// Skips freeing once m_IsDisposed is set. The storage reference itself is not cleared
			// here.
			if( m_IsDisposed )
				return;
			if( __VCL_TMP_Storage__ != null )
			{
				System.IDisposable __VCL_TMP_VAR_10 = __VCL_TMP_Storage__ as System.IDisposable;
				if( __VCL_TMP_VAR_10 != null ) {
					__VCL_TMP_VAR_10.Dispose();
				}
			}
		}

		protected override void Dispose( bool /*__in*/ __VCL_Disposing )
		{
			// Frees storage only when disposing. The base dispose sits in finally so it runs even
			// if that step throws.
			if( __VCL_Disposing )
			{
				try
				{
					__TmpFree();
				}
				finally
				{
					base.Dispose( true );
				}
				return;
			}
			base.Dispose( false );
		}
	}
}
