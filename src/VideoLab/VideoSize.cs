/*
 * Holds a frame width and height, defaulting to 320 by 240. These live either on a native object
 * reached by handle via Vcl.Native.Access, or in a local cache while no handle is in play. Getters
 * check the cache, then the native Cardinal property, then the default. Setters fill the cache
 * when it exists or there is no handle, and write natively otherwise. VCL_PopulateStorage
 * snapshots native values into the cache, VCL_PopulateFromStorage pushes assigned values back and
 * clears it, and constructors choose cached mode from their container and may copy another
 * VideoSize.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Design;

using Vcl;
using Vcl.Drawing;

using Ixvotix.VideoLab;
using Ixvotix.Design.VideoLabBasic;

namespace Ixvotix.VideoLab
{
	[Description( "Size of the desired image frame settings class." )]
	[ToolboxItem(false)]
	public class VideoSize : Vcl.VclProperty
	{
		/// <summary>
		/// True while values are held in the local cache rather than on the native object;
		/// marshalled as a one-byte bool.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Get_Has_Storage() { return ( __VCL_TMP_Storage__ != null ); }

		/// <summary>
		/// Per-property slots whose assigned state limits write-back and copying to values that
		/// were actually set.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<System.UInt32> Width;
			public VclTmpStorage<System.UInt32> Height;
		}

		/// <summary>
		/// Non-null means cached mode, in which getters and setters ignore the native handle.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool InvalidateHandle )
		{
			// A pending cache is reused, so earlier cached values survive.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();

				// With no own handle the new cache has no native values to take and starts empty.
				if( Get_Own_Handle() != 0 )
				{
					// Reads happen before the cache is installed below, so they return native
					// values.
					storage.Width.Set( Width );
					storage.Height.Set( Height );
				}

				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Requires both a handle and a cache; otherwise nothing is written and the cache
			// remains.
			if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
			{
				__T_VCL_TMP_STORAGE__ local_storage = __VCL_TMP_Storage__;

				// Nulling first makes the setters below write to the native object instead of the
				// cache.
				__VCL_TMP_Storage__ = null;

				// For example, if Width was set to 640 while cached and Height never was, native
				// Width becomes 640 and native Height is unchanged.
				if( local_storage.Width.IsAssigned() )
					Width = local_storage.Width.Get();

				if( local_storage.Height.IsAssigned() )
					Height = local_storage.Height.Get();

				( local_storage as IDisposable )?.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}
		///////////////////////////////////
		/// Width
		[Editor(typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[DefaultValue(  320 )]
		[Description( "Width of the image frame." )]
		public UInt32 Width
		{
			// With neither cache nor handle the width reads as 320, matching DefaultValue.
			get { return ( __VCL_TMP_Storage__ != null ) ? __VCL_TMP_Storage__.Width.Get() : ( Get_Own_Handle() == 0 ) ? 320 : Vcl.Native.Access.VCL_GetCardinalProperty ( Get_VCL_Handle(), "Width" ); }
			set
			{
				// A missing handle and cache means the value is parked in a new cache until
				// write-back.
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Width.Set( value );

				else
					Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Width", value );
			}
		}
		///////////////////////////////////
		/// Height
		[Editor(typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[DefaultValue(  240 )]
		[Description( "Height of the image frame." )]
		public UInt32 Height
		{
			// Falls back to 240 when there is neither a cache nor a handle.
			get { return ( __VCL_TMP_Storage__ != null ) ? __VCL_TMP_Storage__.Height.Get() : ( Get_Own_Handle() == 0 ) ? 240 : Vcl.Native.Access.VCL_GetCardinalProperty ( Get_VCL_Handle(), "Height" ); }
			set
			{
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Height.Set( value );

				else
					Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Height", value );
			}
		}
		///////////////////////////////////
		public override void VCL_DestroyIntStorge()
		{
			// Cached values are dropped, not written back.
			if( __VCL_TMP_Storage__ != null )
			{
				( __VCL_TMP_Storage__ as IDisposable )?.Dispose();
				__VCL_TMP_Storage__ = null;
			}

			base.VCL_DestroyIntStorge();
		}
		///////////////////////////////////
		/// <summary>Creates a new instance of the <b>VideoSize</b> class.</summary>
		public VideoSize( int handle )
			: base( handle )
		{
		}
		///////////////////////////////////
		/// <summary>Creates a new instance of the <b>VideoSize</b> class.</summary>
		public VideoSize( Vcl.IVclContainer container, int handle, VideoSize other )
			: base( container, handle, other )
		{
			// On any exception, ok stays false and the base part is disposed before the
			// constructor fails.
			bool ok = false;
			try
			{
				// Caches only when the container is caching.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					ok = true;
					return;
				}

				// Copies just the source's assigned slots.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
						Width = other.__VCL_TMP_Storage__.Width.Get();

					if( other.__VCL_TMP_Storage__.Height.IsAssigned() )
						Height = other.__VCL_TMP_Storage__.Height.Get();

					ok = true;
					return;
				}

				// A source with no cache and no handle carries only defaults, so nothing is
				// copied.
				if(( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
				{
					ok = true;
					return;
				}

				// Values flow through the source's getters into this object's setters, which pick
				// cache or native storage.
				Width = other.Width;
				Height = other.Height;

				ok = true;
			}
			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}
		///////////////////////////////////
		/// <summary>Creates a new instance of the <b>VideoSize</b> class.</summary>
		public VideoSize( Vcl.IVclContainer container, int handle )
			: base( container, handle )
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
		/// <summary>Creates a new instance of the <b>VideoSize</b> class.</summary>
		public VideoSize( Vcl.IVclContainer container, string property_name, VideoSize other )
			: base( container, property_name, other )
		{
			// Same copy rules as the handle-based copy constructor, with the base found by
			// property name.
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
					if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
						Width = other.__VCL_TMP_Storage__.Width.Get();

					if( other.__VCL_TMP_Storage__.Height.IsAssigned() )
						Height = other.__VCL_TMP_Storage__.Height.Get();

					ok = true;
					return;
				}

				if(( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
				{
					ok = true;
					return;
				}

				Width = other.Width;
				Height = other.Height;

				ok = true;
			}
			finally
			{
				if( !ok )
					base.Dispose( true );
			}
		}
		///////////////////////////////////
		/// <summary>Creates a new instance of the <b>VideoSize</b> class.</summary>
		public VideoSize( Vcl.IVclContainer container, string property_name )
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
		/// <summary>Creates a new instance of the <b>VideoSize</b> class.</summary>
		public VideoSize( Vcl.IVclContainer container )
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
		/// <summary>Creates a new instance of the <b>VideoSize</b> class.</summary>
		public VideoSize()
		{
			bool ok = false;
			try
			{
				// Always begins cached, holding values until VCL_PopulateFromStorage.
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
		/// <summary>Free the resources associated with the <see cref="T:Ixvotix.VideoLab.VideoSize"></see> instance.</summary>
		void ReleaseStorage()
		{
			// Skips release once m_IsDisposed is set.
			if( m_IsDisposed )
				return;

			if( __VCL_TMP_Storage__ != null )
			{
				( __VCL_TMP_Storage__ as IDisposable )?.Dispose();
			}
		}
		///////////////////////////////////
		/// <summary>Releases unmanaged and - optionally - managed resources</summary>	
		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool disposing )
		{
			// The cache is released first, and the finally block still reaches base.Dispose(true)
			// if that throws.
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
				// On the finalizer path only the base releases its part; the managed cache is not
				// touched.
				base.Dispose( false );

				// called via finalizer: only release unmanaged ressources
				// as other disposable objects may already have been finalized!
				// never call unknown methods or reference other objects within this block
			}
		}
	}
}
