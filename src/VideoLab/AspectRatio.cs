/*
 * Exposes an aspect ratio mode, width and height. The values come either from a native object
 * reached by handle through Vcl.Native.Access, or from a local cache used while that object is not
 * in play. Getters try the cache first, then the native property, then a fixed default. Setters
 * write to the cache whenever it exists or there is no handle, and otherwise go straight to the
 * native property. VCL_PopulateStorage snapshots native values into a new cache,
 * VCL_PopulateFromStorage writes assigned cached values back and drops the cache, and
 * VCL_DestroyIntStorge drops the cache without writing back.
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
	[ToolboxItem(false)]
	[Description( "Specifies the aspect ratio settings." )]
	public partial class AspectRatio : BasicAspectRatio
	{
		/// <summary>
		/// Reports whether values are currently cached locally instead of living on the native
		/// object; U1 marshals the result as a single byte.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public override bool Get_Has_Storage() { return ( __VCL_TMP_Storage__ != null ); }

		/// <summary>
		/// Holds one slot per property; IsAssigned tells whether a slot was ever set, so write-back
		/// and copying touch only values that were actually given.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage<AspectRatioMode> Mode;
			public VclTmpStorage<System.UInt32> Width;
			public VclTmpStorage<System.UInt32> Height;
		}

		/// <summary>
		/// Null while values live on the native object; non-null while they are cached, and then
		/// getters and setters use it even if a handle exists.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool InvalidateHandle )
		{
			// An existing cache is kept, so values set earlier are not overwritten by a fresh
			// snapshot.
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();

				// Without an own handle there is nothing native to read, so the new cache starts
				// with every slot unassigned.
				if( Get_Own_Handle() != 0 )
				{
					// These reads reach the native object because the cache field is still null
					// until the assignment below.
					storage.Mode.Set( Mode );
					storage.Width.Set( Width );
					storage.Height.Set( Height );
				}

				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Write-back needs both a handle to write to and a cache to read from; otherwise any
			// cache stays in place.
			if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
			{
				__T_VCL_TMP_STORAGE__ local_storage = __VCL_TMP_Storage__;

				// Cleared before the setters run, so each setter sees no cache and writes to the
				// native property instead of back into the cache.
				__VCL_TMP_Storage__ = null;

				// Unassigned slots are skipped and keep their native value; for example, a cache
				// where only Width was set to 16 writes 16 to native Width and leaves Mode and
				// Height alone.
				if( local_storage.Mode.IsAssigned() )
					Mode = local_storage.Mode.Get();

				if( local_storage.Width.IsAssigned() )
					Width = local_storage.Width.Get();

				if( local_storage.Height.IsAssigned() )
					Height = local_storage.Height.Get();

				( local_storage as IDisposable )?.Dispose();
			}

			base.VCL_PopulateFromStorage();
		}
		///////////////////////////////////
		/// Mode
		[Editor(typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[DefaultValue(  AspectRatioMode.VIDEO )]
		[Description( "Specifies the aspect ratio mode." )]
		public AspectRatioMode Mode
		{
			// Precedence is cache, then the native integer cast to AspectRatioMode, then VIDEO
			// when there is neither.
			get { return ( __VCL_TMP_Storage__ != null ) ? __VCL_TMP_Storage__.Mode.Get() : ( Get_Own_Handle() == 0 ) ? AspectRatioMode.VIDEO : (AspectRatioMode)Vcl.Native.Access.VCL_GetIntegerProperty ( Get_VCL_Handle(), "Mode" ); }
			set
			{
				// With no handle and no cache there is nowhere to write, so a cache is created and
				// the value waits there for VCL_PopulateFromStorage.
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Mode.Set( value );

				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Mode", (int)value );
			}
		}
		///////////////////////////////////
		/// Width
		[Editor(typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		[Description( "Specifies the width of the custom aspect ratio." )]
		public UInt32 Width
		{
			// Same precedence as Mode, read as an unsigned native Cardinal; with neither cache nor
			// handle the width is 0.
			get { return ( __VCL_TMP_Storage__ != null ) ? __VCL_TMP_Storage__.Width.Get() : ( Get_Own_Handle() == 0 ) ? 0 : Vcl.Native.Access.VCL_GetCardinalProperty ( Get_VCL_Handle(), "Width" ); }
			set
			{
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
		[Description( "Specifies the height of the custom aspect ratio." )]
		public UInt32 Height
		{
			get { return ( __VCL_TMP_Storage__ != null ) ? __VCL_TMP_Storage__.Height.Get() : ( Get_Own_Handle() == 0 ) ? 0 : Vcl.Native.Access.VCL_GetCardinalProperty ( Get_VCL_Handle(), "Height" ); }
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
			// Discards cached values without writing them back, so later reads fall back to the
			// native value or the default.
			if( __VCL_TMP_Storage__ != null )
			{
				( __VCL_TMP_Storage__ as IDisposable )?.Dispose();
				__VCL_TMP_Storage__ = null;
			}

			base.VCL_DestroyIntStorge();
		}
		///////////////////////////////////
		/// <summary>Creates a new instance of the <b>AspectRatio</b> class.</summary>
		public AspectRatio( int handle )
			: base( handle )
		{
		}
		///////////////////////////////////
		/// <summary>Creates a new instance of the <b>AspectRatio</b> class.</summary>
		public AspectRatio( Vcl.IVclContainer container, int handle, AspectRatio other )
			: base( container, handle, other )
		{
			// ok stays false if any step throws, and the finally block then disposes the base part
			// before the exception leaves the constructor.
			bool ok = false;
			try
			{
				// Follows the container: if it is caching, this object caches too, and the copies
				// below land in that cache.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

				if( other == null )
				{
					ok = true;
					return;
				}

				// Copies only the slots the source actually assigned; the others stay unassigned
				// here as well.
				if( other.__VCL_TMP_Storage__ != null )
				{
					if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
						Mode = other.__VCL_TMP_Storage__.Mode.Get();

					if( other.__VCL_TMP_Storage__.Width.IsAssigned() )
						Width = other.__VCL_TMP_Storage__.Width.Get();

					if( other.__VCL_TMP_Storage__.Height.IsAssigned() )
						Height = other.__VCL_TMP_Storage__.Height.Get();

					ok = true;
					return;
				}

				// A source with neither cache nor handle holds only defaults, so nothing is copied
				// and none of this object's setters run.
				if(( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
				{
					ok = true;
					return;
				}

				// The source's getters supply its native values, and this object's setters route
				// them to its cache or to its own native object.
				Mode = other.Mode;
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
		/// <summary>Creates a new instance of the <b>AspectRatio</b> class.</summary>
		public AspectRatio( Vcl.IVclContainer container, int handle )
			: base( container, handle )
		{
			bool ok = false;
			try
			{
				// Without a caching container this object works directly on the native object
				// through its handle.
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
		/// <summary>Creates a new instance of the <b>AspectRatio</b> class.</summary>
		public AspectRatio( Vcl.IVclContainer container, string property_name, AspectRatio other )
			: base( container, property_name, other )
		{
			// Same copy rules as the handle-based copy constructor; here the base is located by
			// property name instead of by handle.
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
					if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
						Mode = other.__VCL_TMP_Storage__.Mode.Get();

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

				Mode = other.Mode;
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
		/// <summary>Creates a new instance of the <b>AspectRatio</b> class.</summary>
		public AspectRatio( Vcl.IVclContainer container, string property_name )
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
		/// <summary>Creates a new instance of the <b>AspectRatio</b> class.</summary>
		public AspectRatio( Vcl.IVclContainer container )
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
		/// <summary>Creates a new instance of the <b>AspectRatio</b> class.</summary>
		public AspectRatio()
		{
			bool ok = false;
			try
			{
				// Always starts in cached mode, so values set before a native object exists wait
				// for VCL_PopulateFromStorage.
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
		/// <summary>Free the resources associated with the <see cref="T:Ixvotix.VideoLab.AspectRatio"></see> instance.</summary>
		void ReleaseStorage()
		{
			// Nothing is released once m_IsDisposed is set.
			if( m_IsDisposed )
				return;

			// The cache is disposed only if it implements IDisposable; the field itself is not
			// cleared here.
			if( __VCL_TMP_Storage__ != null )
			{
				( __VCL_TMP_Storage__ as IDisposable )?.Dispose();
			}
		}
		///////////////////////////////////
		/// <summary>Releases unmanaged and - optionally - managed resources</summary>	
		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool disposing )
		{
			// An explicit Dispose releases the cache first, and the finally block ensures
			// base.Dispose(true) still runs if that throws.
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
				// The finalizer path leaves the managed cache alone and lets only the base release
				// its part.
				base.Dispose( false );

				// called via finalizer: only release unmanaged ressources
				// as other disposable objects may already have been finalized!
				// never call unknown methods or reference other objects within this block
			}
		}
	}
}
