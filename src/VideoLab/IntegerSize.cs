/*
 * Exposes an image width and height as designer-visible integer properties whose values either
 * live in a local side store or pass straight through to a native component reached by a handle.
 * Each getter tries the side store first, then the native property named "Width" or "Height", and
 * falls back to 50. VCL_PopulateStorage snapshots native values into the store.
 * VCL_PopulateFromStorage writes stored values back and drops the store, while
 * VCL_DestroyIntStorge drops it without writing. The constructors ask their container whether to
 * start with a store and can copy another instance.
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
	[ToolboxItem(false)]
	[DescriptionAttribute( "Image size properties class.")]
	public class IntegerSize : VclProperty
	{
		/// <summary>
		/// Holds pending values. A member counts only once IsAssigned reports it, so unset members
		/// never overwrite native values when the store is flushed.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public VclTmpStorage< int > Width;
			public VclTmpStorage< int > Height;
		};

		/// <summary>
		/// When null, reads and writes go to the native handle. When set, they are kept here, even
		/// if a handle exists.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			// Reports only this class's store. The constructors ask their container the same
			// question to decide whether to start with one.
			return __VCL_TMP_Storage__ != null;
		}

		public override void VCL_PopulateStorage([MarshalAs(UnmanagedType.U1)] bool InvalidateHandle)
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
				// Without a handle there is nothing native to read, so the store starts empty and
				// the getters keep returning 50 until a value is set.
				if( Get_Own_Handle() != 0 )
				{
					// The Width getter still reads the native side here, because the field is not
					// assigned until the store is attached below.
					storage.Width.Set( Width );
					storage.Height.Set( Height );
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
				// The field is cleared before the assignments so the setters find no store. With a
				// handle present, they then write straight to the native component instead of back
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

			base.VCL_PopulateFromStorage();
		}

		[DefaultValue(50)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
		[DescriptionAttribute("The desired Image Width.")]
		[Browsable(true)]
		public int Width
		{
			// Reads a value held in local storage first, then the native component, and returns
			// the designer default of 50 only when neither has one.
			get
			{
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Width.IsAssigned() )
					return (int) __VCL_TMP_Storage__.Width.Get();

				if( Get_Own_Handle() != 0 )
				{
					int propertyValue = Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Width");
					return propertyValue;
				}

				return 50;
			}
			set
			{
				// With neither a handle nor a store there is nowhere to put the value, so a store
				// is created to keep it.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new IntegerSize.__T_VCL_TMP_STORAGE__();

				// While a store exists, writes are held even when a handle is present, until
				// VCL_PopulateFromStorage flushes them.
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Width.Set( value );
				else
					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Width", value );
			}
		}

		[DefaultValue(50)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
		[DescriptionAttribute("The desired Image Height.")]
		[Browsable(true)]
		public int Height
		{
			get
			{
				if( __VCL_TMP_Storage__ != null && __VCL_TMP_Storage__.Height.IsAssigned() )
					return (int) __VCL_TMP_Storage__.Height.Get();

				if( Get_Own_Handle() != 0 )
				{
					int propertyValue = Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Height");
					return propertyValue;
				}

				return 50;
			}
			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
					__VCL_TMP_Storage__ = new IntegerSize.__T_VCL_TMP_STORAGE__();

				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Height.Set( value );
				else
					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Height", value );
			}
		}

		/// <summary>
		/// Throws away pending values without writing them to the native side, then lets the base
		/// class drop its own storage.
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
		/// No store is created here, so every access goes through the handle from the start.
		/// </summary>
		public IntegerSize(int handle)
			: base(handle)
		{
		}

		/// <summary>
		/// Copies only what the other instance holds: assigned stored values, nothing if it has
		/// neither store nor handle, and otherwise whatever its getters read from the native side.
		/// If any step throws, succeeded stays false and the finally block disposes the base part.
		/// </summary>
		public IntegerSize(IVclContainer container, int handle, IntegerSize other)
			: base(container, handle, other)
		{
			bool succeeded = false;
			try
			{
				// The store is decided before copying, so the setters below land in this store or
				// go out through this instance's handle.
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new IntegerSize.__T_VCL_TMP_STORAGE__();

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
					// Reached when other has a handle, so its getters return native values.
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

		public IntegerSize(IVclContainer container, int handle)
			: base(container, handle)
		{
			bool succeeded = false;
			try
			{
				// Starts with a store only when the container has one. If the container call
				// throws, the base part is disposed in finally.
				if( !( container.Get_Has_Storage() ) )
				{
					succeeded = true;
					return;
				}

				__VCL_TMP_Storage__ = new IntegerSize.__T_VCL_TMP_STORAGE__();
				succeeded = true;
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}
        
		public IntegerSize(IVclContainer container, string property_name, IntegerSize other)
			: base(container, property_name, other)
		{
			bool succeeded = false;
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new IntegerSize.__T_VCL_TMP_STORAGE__();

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

		public IntegerSize(IVclContainer container, string property_name)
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

				__VCL_TMP_Storage__ = new IntegerSize.__T_VCL_TMP_STORAGE__();
				succeeded = true;
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}

		public IntegerSize(IVclContainer container)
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

				__VCL_TMP_Storage__ = new IntegerSize.__T_VCL_TMP_STORAGE__();
				succeeded = true;
			}
			finally
			{
				if( !succeeded )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Always starts with a store, so values set before any handle exists are kept locally.
		/// </summary>
		public IntegerSize()
		{
			bool succeeded = false;
			try
			{
				__VCL_TMP_Storage__ = new IntegerSize.__T_VCL_TMP_STORAGE__();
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
			// Skips the store once m_IsDisposed is set, so a repeated Dispose does not touch it
			// again.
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
					// Placed in finally so the base part is disposed even if releasing the store
					// throws.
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
