/*
 * Adds a mask width and height to the Size base as ushort properties. Values are held in a local
 * side store or read and written through the native component's "Width" and "Height" integer
 * properties, with 4 as the fallback. The store follows the same life cycle as the base class's:
 * snapshot from native, flush back when a handle exists, or discard. Here the base class flushes
 * first, so this class's values are applied last. Constructors take their store decision from the
 * container and can copy from another MaskSize.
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
	[DescriptionAttribute( "Mask size properties class.")]
	[ToolboxItem(false)]
	public class MaskSize : Size
	{
		/// <summary>
		/// Pending mask dimensions. Only members whose IsAssigned is true are applied on flush or
		/// copied by the constructors.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage< ushort > Width;
			public VclTmpStorage< ushort > Height;
		};

		/// <summary>
		/// Shadows any storage the Size base keeps. This class manages only its own store, and base
		/// calls handle the other.
		/// </summary>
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
				// With no handle the new store stays empty, so the getters report 4 for both
				// sides.
				if( Get_Own_Handle() != 0 )
				{
					// Read before the store is attached below, so the getter still reaches the
					// native value.
					storage.Width.Set( Width );
					storage.Height.Set( Height );
				}

				__VCL_TMP_Storage__ = storage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Size flushes its own storage first, so the values set here are written after its
			// older snapshot of the same native Width and Height.
			base.VCL_PopulateFromStorage();
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{				
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// Cleared first so the setters that follow write to the native handle rather than
				// into this store.
				__VCL_TMP_Storage__ = null;
				if( storage.Width.IsAssigned() )
					Width = storage.Width.Get();

				if( storage.Height.IsAssigned() )
					Height = storage.Height.Get();

				IDisposable disposable = storage as IDisposable;
				if( disposable != null )
					disposable.Dispose();
			}				
		}

		[DefaultValue(4)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		public ushort Width
		{
			get
			{
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Width.IsAssigned() )
					return (ushort) __VCL_TMP_Storage__.Width.Get();

				// Reached only when no stored value applies. The native int is narrowed to ushort
				// in an unchecked context, so 70000 would come back as 4464 (70000 minus 65536).
				if( Get_Own_Handle() != 0 )
				{
					int propertyValue = Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Width");
					return (ushort) propertyValue;
				}

				return 4;
			}
			set
			{
				// Lazily creates a store when there is no handle, so the value is not lost.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new MaskSize.__T_VCL_TMP_STORAGE__();

				// Held locally while a store exists. Otherwise it is widened to int and sent to
				// the native "Width".
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Width.Set( value );
				else
					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Width", (int)value );
			}
		}

		[DefaultValue(4)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		public ushort Height
		{
			get
			{
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Height.IsAssigned() )
					return (ushort) __VCL_TMP_Storage__.Height.Get();

				if( Get_Own_Handle() != 0 )
				{
					int propertyValue = Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Height");
					return (ushort) propertyValue;
				}

				return 4;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new MaskSize.__T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Height.Set( value );
				else
					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Height", (int)value );
			}
		}

		/// <summary>
		/// Drops pending mask values unwritten, then lets Size drop its own store.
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
		/// No store, so reads and writes use the handle directly.
		/// </summary>
		public MaskSize(int handle)
			: base(handle)
		{
		}

		/// <summary>
		/// Copies assigned stored values, or the native values via the getters when other has a
		/// handle. If other has neither store nor handle, there is nothing to copy. A throw
		/// anywhere disposes the base part in finally.
		/// </summary>
		public MaskSize(IVclContainer container, int handle, MaskSize other)
			: base(container, handle, other)
		{
			bool succeeded = false;
			try
			{
				// Decided before copying, so the setters route the copied values into this store
				// or through this handle.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new MaskSize.__T_VCL_TMP_STORAGE__();

				if(other == null )
				{
					succeeded = true;
					return;
				}

				if(other.__VCL_TMP_Storage__ != null )
				{
					if(other.__VCL_TMP_Storage__.Width.IsAssigned() )
						Width = other.__VCL_TMP_Storage__.Width.Get();

					if(other.__VCL_TMP_Storage__.Height.IsAssigned() )
						Height = other.__VCL_TMP_Storage__.Height.Get();

					succeeded = true;
				}
				else if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
					succeeded = true;
				else
				{
					Width = other.Width;
					Height = other.Height;
					succeeded = true;
				}
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}

		public MaskSize(IVclContainer container, int handle)
			: base(container, handle)
		{
			bool succeeded = false;
			try
			{
				// Without container storage nothing more is needed, and values go to the handle.
				if( !( container.Get_Has_Storage() ) )
				{
					succeeded = true;
					return;
				}

				__VCL_TMP_Storage__ = new MaskSize.__T_VCL_TMP_STORAGE__();
				succeeded = true;
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}
        
		public MaskSize(IVclContainer container, string property_name, MaskSize other)
			: base(container, property_name, other)
		{
			bool succeeded = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new MaskSize.__T_VCL_TMP_STORAGE__();

				if(other == null )
				{
					succeeded = true;
					return;
				}

				if(other.__VCL_TMP_Storage__ != null )
				{
					if(other.__VCL_TMP_Storage__.Width.IsAssigned() )
						Width = other.__VCL_TMP_Storage__.Width.Get();

					if(other.__VCL_TMP_Storage__.Height.IsAssigned() )
						Height = other.__VCL_TMP_Storage__.Height.Get();

					succeeded = true;
				}
				else if( ( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
					succeeded = true;
				else
				{
					Width = other.Width;
					Height = other.Height;
					succeeded = true;
				}
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}

		public MaskSize(IVclContainer container, string property_name)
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

				__VCL_TMP_Storage__ = new MaskSize.__T_VCL_TMP_STORAGE__();
				succeeded = true;
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}

		public MaskSize(IVclContainer container)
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

				__VCL_TMP_Storage__ = new MaskSize.__T_VCL_TMP_STORAGE__();
				succeeded = true;
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Always keeps a store, so values set before a handle exists are kept locally.
		/// </summary>
		public MaskSize()
		{
			bool succeeded = false;
			try
			{
				__VCL_TMP_Storage__ = new MaskSize.__T_VCL_TMP_STORAGE__();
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
			// Once m_IsDisposed is set, the store is left alone, so repeated disposal does nothing
			// here.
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
					// In finally so Size is always disposed, even if releasing this store throws.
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
