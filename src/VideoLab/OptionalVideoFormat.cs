/*
 * Holds a video format choice and an auto-select flag. These live either on a native object
 * accessed by handle through Vcl.Native.Access, or in a local cache while no handle is usable.
 * Reads take the cache first, then the native property, then CUSTOM or true as defaults. Writes go
 * to the cache when it exists or no handle is present, and otherwise to the native property.
 * VCL_PopulateStorage and VCL_PopulateFromStorage move values between the native object and the
 * cache, VCL_DestroyIntStorge drops the cache, and constructors start cached when their container
 * is cached.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Design;

using Vcl;
using Vcl.Drawing;

using Ixvotix.VideoLab;
using Ixvotix.Design.VideoLabBasic;

namespace Ixvotix.VideoLab
{
	[Description( "Optional video format properties class." )]
	[ToolboxItem(false)]
	public partial class OptionalVideoFormat : Vcl.VclProperty
	{
		/// <summary>
		/// True exactly while the local cache object exists; the bool crosses interop as one byte.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Get_Has_Storage() { return ( __VCL_TMP_Storage__ != null ); }

		/// <summary>
		/// One slot per property; a slot's IsAssigned state decides whether write-back and copying
		/// use it.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<VideoFormat> VideoFormat;
			public VclTmpStorage<System.Boolean> AutoSelect;
		}

		/// <summary>
		/// When non-null, every read and write goes here, even if a native handle is present.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool InvalidateHandle )
		{
			// Only creates a cache when none exists, keeping any values already pending in it.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();

				// The properties are read while the field is still null, so these reads come from
				// the native object rather than from the new cache.
				if( Get_Own_Handle() != 0 )
				{
					storage.VideoFormat.Set( VideoFormat );
					storage.AutoSelect.Set( AutoSelect );
				}

				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Does nothing to the cache unless there is both a handle to write to and a cache to
			// empty.
			if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
			{
				__T_VCL_TMP_STORAGE__ local_storage = __VCL_TMP_Storage__;

				// Detached first so the setters below find no cache and write through to the
				// native object.
				__VCL_TMP_Storage__ = null;

				// Only assigned slots are written; for example, if only AutoSelect was set to
				// false, native AutoSelect becomes 0 and native VideoFormat keeps its value.
				if( local_storage.VideoFormat.IsAssigned() )
					VideoFormat = local_storage.VideoFormat.Get();

				if( local_storage.AutoSelect.IsAssigned() )
					AutoSelect = local_storage.AutoSelect.Get();

				( local_storage as IDisposable )?.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}
		///////////////////////////////////
		/// VideoFormat
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[DefaultValue(  VideoFormat.CUSTOM )]
		[Description( "Specifies the desired video format." )]
		[Editor(typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public VideoFormat VideoFormat
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.VideoFormat.Get();

				// The native integer is cast straight to VideoFormat, with no range check here.
				if( Get_Own_Handle() != 0 )
					return (VideoFormat)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "VideoFormat" );

				// Fallback when there is neither a cache nor a handle, matching the DefaultValue
				// attribute.
				return VideoFormat.CUSTOM;
			}
			set
			{
				// No handle and no cache means a cache is made, so the value is held until
				// VCL_PopulateFromStorage.
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.VideoFormat.Set( value );

				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "VideoFormat", (int)value );
			}
		}
		///////////////////////////////////
		/// AutoSelect
		[Editor(typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[DefaultValue(  (bool) true )]
		[Description( "Specifies if the video format will be auto selected." )]
		public bool AutoSelect
		{
			// The native flag is an integer where any nonzero value reads as true, so 2 gives true
			// and 0 gives false; with neither cache nor handle the result is true.
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return ( __VCL_TMP_Storage__ != null ) ? __VCL_TMP_Storage__.AutoSelect.Get() : ( Get_Own_Handle() == 0 ) ? true : ( Vcl.Native.Access.VCL_GetIntegerProperty ( Get_VCL_Handle(), "AutoSelect" ) != 0 ) ? true : false; }
			// Writes 1 or 0 to the native integer property.
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.AutoSelect.Set( value );

				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "AutoSelect", value ? 1 : 0 );
			}
		}
		///////////////////////////////////
		public override void VCL_DestroyIntStorge()
		{
			// Drops pending cached values unwritten; afterwards reads go to the native object or
			// the defaults.
			if( __VCL_TMP_Storage__ != null )
			{
				( __VCL_TMP_Storage__ as IDisposable )?.Dispose();
				__VCL_TMP_Storage__ = null;
			}

			base.VCL_DestroyIntStorge();
		}
		///////////////////////////////////
		/// <summary>Creates a new instance of the <b>OptionalVideoFormat</b> class.</summary>
		public OptionalVideoFormat( int handle )
			: base( handle )
		{
		}
		///////////////////////////////////
		/// <summary>Creates a new instance of the <b>OptionalVideoFormat</b> class.</summary>
		public OptionalVideoFormat( Vcl.IVclContainer container, int handle, OptionalVideoFormat other )
			: base( container, handle, other )
		{
			// If anything below throws, ok is still false and the base part is disposed before the
			// exception propagates.
			bool ok = false;
			try
			{
				// A caching container makes this instance cache too, so the copied values are held
				// locally.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					ok = true;
					return;
				}

				// A cached source gives up only its assigned slots; the rest stay unassigned here.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.VideoFormat.IsAssigned() )
						VideoFormat = other.__VCL_TMP_Storage__.VideoFormat.Get();

					if( other.__VCL_TMP_Storage__.AutoSelect.IsAssigned() )
						AutoSelect = other.__VCL_TMP_Storage__.AutoSelect.Get();

					ok = true;
					return;
				}

				// A source without cache or handle has nothing but defaults, so the copy is
				// skipped.
				if(( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
				{
					ok = true;
					return;
				}

				// Values are read through the source's getters and written through this object's
				// setters, which choose cache or native storage.
				VideoFormat = other.VideoFormat;
				AutoSelect = other.AutoSelect;

				ok = true;
			}
			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}
		///////////////////////////////////
		/// <summary>Creates a new instance of the <b>OptionalVideoFormat</b> class.</summary>
		public OptionalVideoFormat( Vcl.IVclContainer container, int handle )
			: base( container, handle )
		{
			bool ok = false;
			try
			{
				// A non-caching container means property access goes straight to the native
				// object.
				if( !container.Get_Has_Storage() )
				{
					ok = true;
					return;
				}

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				ok = true;
			}
			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}
		///////////////////////////////////
		/// <summary>Creates a new instance of the <b>OptionalVideoFormat</b> class.</summary>
		public OptionalVideoFormat( Vcl.IVclContainer container, string property_name, OptionalVideoFormat other )
			: base( container, property_name, other )
		{
			// Same copy logic as the handle-based copy constructor, locating the base by property
			// name.
			bool ok = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					ok = true;
					return;
				}

				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.VideoFormat.IsAssigned() )
						VideoFormat = other.__VCL_TMP_Storage__.VideoFormat.Get();

					if( other.__VCL_TMP_Storage__.AutoSelect.IsAssigned() )
						AutoSelect = other.__VCL_TMP_Storage__.AutoSelect.Get();

					ok = true;
					return;
				}

				if(( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
				{
					ok = true;
					return;
				}

				VideoFormat = other.VideoFormat;
				AutoSelect = other.AutoSelect;

				ok = true;
			}
			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}
		///////////////////////////////////
		/// <summary>Creates a new instance of the <b>OptionalVideoFormat</b> class.</summary>
		public OptionalVideoFormat( Vcl.IVclContainer container, string property_name )
			: base( container, property_name )
		{
			bool ok = false;
			try
			{
				if( !container.Get_Has_Storage() )
				{
					ok = true;
					return;
				}

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				ok = true;
			}
			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}
		///////////////////////////////////
		/// <summary>Creates a new instance of the <b>OptionalVideoFormat</b> class.</summary>
		public OptionalVideoFormat( Vcl.IVclContainer container )
			: base( container )
		{
			bool ok = false;
			try
			{
				if( !container.Get_Has_Storage() )
				{
					ok = true;
					return;
				}

				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				ok = true;
			}
			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}
		///////////////////////////////////
		/// <summary>Creates a new instance of the <b>OptionalVideoFormat</b> class.</summary>
		public OptionalVideoFormat()
		{
			bool ok = false;
			try
			{
				// Always starts cached, since values set now have no native object to go to yet.
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				ok = true;
			}
			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}
		///////////////////////////////////
		/// <summary>Free the resources associated with the <see cref="T:Ixvotix.VideoLab.OptionalVideoFormat"></see> instance.</summary>
		void ReleaseStorage()
		{
			// Returns at once when m_IsDisposed is set.
			if( m_IsDisposed )
				return;

			// The cache is disposed only if it implements IDisposable, and the field is left as
			// is.
			if( __VCL_TMP_Storage__ != null )
			{
				( __VCL_TMP_Storage__ as IDisposable )?.Dispose();
			}
		}
		///////////////////////////////////
		/// <summary>Releases unmanaged and - optionally - managed resources</summary>	
		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool disposing )
		{
			// On explicit disposal the cache goes first, with base.Dispose(true) guaranteed by the
			// finally block.
			if( disposing )
			{
				try
				{
					ReleaseStorage();
				}

				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				// The finalizer path touches no managed objects and defers to the base.
				base.Dispose( false );

				// called via finalizer: only release unmanaged ressources
				// as other disposable objects may already have been finalized!
				// never call unknown methods or reference other objects within this block
			}
		}
	}
}
