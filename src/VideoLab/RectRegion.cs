/*
 * Adds a left and top offset to the Size base, giving a rectangular region whose position is kept
 * in a local side store or read and written through the native component's "Left" and "Top"
 * integer properties, with 0 as the fallback. Snapshotting, flushing and discarding follow the
 * same pattern as the base class's. This class handles its own offsets before passing each call on
 * to Size for the dimensions. Constructors decide on a store from the container and can copy
 * offsets from another RectRegion.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Vcl;
using Vcl.Drawing;
using Vcl.Native;

namespace Ixvotix.VideoLab
{
	[DescriptionAttribute( "Defines rectangular regions properties class.")]
	[ToolboxItem(false)]
	public class RectRegion : Size
	{
		/// <summary>
		/// Pending offsets. A member is applied or copied only when its IsAssigned is true.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage< ushort > Left;
			public VclTmpStorage< ushort > Top;
		};

		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				// With no handle the store starts empty rather than holding native offsets.
				if( Get_Own_Handle() != 0 )
				{
					// Read while the field is still unset, so the getter goes to the native "Left"
					// value.
					storage.Left.Set( Left );
					storage.Top.Set( Top );
				}

				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{				
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// Cleared before assigning so Left and Top are written to the native component
				// instead of back into this store.
				__VCL_TMP_Storage__ = null;
				if( storage.Left.IsAssigned() )
					Left = storage.Left.Get();

				if( storage.Top.IsAssigned() )
					Top = storage.Top.Get();

				IDisposable disposable = storage as IDisposable;
				if( disposable != null )
					disposable.Dispose();
			}				

			// Called after the offsets are flushed, so Size then applies its own pending values.
			base.VCL_PopulateFromStorage();
		}

		[DefaultValue(0)]
		[DescriptionAttribute("The left offset of the rectangular region.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		public ushort Left
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return (ushort) __VCL_TMP_Storage__.Left.Get();

				// Reached only when there is no store. The native int is narrowed to ushort
				// without a range check.
				if( Get_Own_Handle() != 0 )
				{
					int propertyValue = Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Left");
					return (ushort) propertyValue;
				}

				return 0;
			}
			set
			{
				// Creates a store when there is no handle, so the offset is kept until one exists.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new RectRegion.__T_VCL_TMP_STORAGE__();

				// Held locally while a store exists. Otherwise it is widened to int and written to
				// the native "Left".
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Left.Set( value );
				else
					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Left", (int)value );
			}
		}

		[DefaultValue(0)]
		[DescriptionAttribute("The top offset of the rectangular region.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		public ushort Top
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return (ushort) __VCL_TMP_Storage__.Top.Get();

				if( Get_Own_Handle() != 0 )
				{
					int propertyValue = Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Top");
					return (ushort) propertyValue;
				}

				return 0;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new RectRegion.__T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Top.Set( value );
				else
					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Top", (int)value );
			}
		}

		/// <summary>
		/// Discards pending offsets without writing them, then lets Size discard its own.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
			if( ( __VCL_TMP_Storage__ != null ) )
			{
				IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
				if( disposable != null )
					disposable.Dispose();

				__VCL_TMP_Storage__ = null;
			}

			base.VCL_DestroyIntStorge();
		}

		/// <summary>
		/// Starts without a store, so offsets are read and written through the handle.
		/// </summary>
		public RectRegion(int handle)
			: base(handle)
		{
		}

		/// <summary>
		/// Copies assigned stored offsets from other, or its native offsets via the getters when it
		/// has a handle. If other has neither, nothing is copied. A throw leaves succeeded false
		/// and disposes the base part.
		/// </summary>
		public RectRegion(IVclContainer container, int handle, RectRegion other)
			: base(container, handle, other)
		{
			bool succeeded = false;
			try
			{
				// Set up before copying, so the setters decide between this store and this handle.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new RectRegion.__T_VCL_TMP_STORAGE__();

				if(other == null )
				{
					succeeded = true;
					return;
				}

				if(other.__VCL_TMP_Storage__ != null )
				{
					if(other.__VCL_TMP_Storage__.Left.IsAssigned() )
						Left = other.__VCL_TMP_Storage__.Left.Get();

					if(other.__VCL_TMP_Storage__.Top.IsAssigned() )
						Top = other.__VCL_TMP_Storage__.Top.Get();

					succeeded = true;
				}
				else if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
					succeeded = true;
				else
				{
					Left = other.Left;
					Top = other.Top;
					succeeded = true;
				}
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}

		public RectRegion(IVclContainer container, int handle)
			: base(container, handle)
		{
			bool succeeded = false;
			try
			{
				// No container storage means this instance works through its handle alone.
				if( !( container.Get_Has_Storage() ) )
				{
					succeeded = true;
					return;
				}

				__VCL_TMP_Storage__ = new RectRegion.__T_VCL_TMP_STORAGE__();
				succeeded = true;
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}
        
		public RectRegion(IVclContainer container, string property_name, RectRegion other)
			: base(container, property_name, other)
		{
			bool succeeded = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new RectRegion.__T_VCL_TMP_STORAGE__();

				if(other == null )
				{
					succeeded = true;
					return;
				}

				if(other.__VCL_TMP_Storage__ != null )
				{
					if(other.__VCL_TMP_Storage__.Left.IsAssigned() )
						Left = other.__VCL_TMP_Storage__.Left.Get();

					if(other.__VCL_TMP_Storage__.Top.IsAssigned() )
						Top = other.__VCL_TMP_Storage__.Top.Get();

					succeeded = true;
				}
				else if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
					succeeded = true;
				else
				{
					Left = other.Left;
					Top = other.Top;
					succeeded = true;
				}
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}

		public RectRegion(IVclContainer container, string property_name)
			: base(container, property_name)
		{
			bool succeeded = false;
			try
			{
				if( !( container.Get_Has_Storage() ) )
				{
					succeeded = true;
					return;
				}

				__VCL_TMP_Storage__ = new RectRegion.__T_VCL_TMP_STORAGE__();
				succeeded = true;
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}

		public RectRegion(IVclContainer container)
			: base(container)
		{
			bool succeeded = false;
			try
			{
				if( !( container.Get_Has_Storage() ) )
				{
					succeeded = true;
					return;
				}

				__VCL_TMP_Storage__ = new RectRegion.__T_VCL_TMP_STORAGE__();
				succeeded = true;
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Always starts with a store, so offsets set before a handle exists are kept locally.
		/// </summary>
		public RectRegion()
		{
			bool succeeded = false;
			try
			{
				__VCL_TMP_Storage__ = new RectRegion.__T_VCL_TMP_STORAGE__();
				succeeded = true;
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}
	
		void ReleaseStorage()
		{
			// Does nothing once m_IsDisposed is set, so a second disposal leaves the store
			// untouched.
			if( m_IsDisposed )
				return;
        
			if( __VCL_TMP_Storage__ != null )
			{
				IDisposable disposable = __VCL_TMP_Storage__ as IDisposable;
				if( disposable != null )
					disposable.Dispose();
			}
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if( disposing )
			{
				try
				{
					ReleaseStorage();
				}
				finally
				{
					// In finally so Size is disposed even if releasing this store throws.
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
	}
}
