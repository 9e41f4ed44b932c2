/*
 * Adds a video format and an output image size to the generator base. The video format is looked
 * up in three steps: a pending value in a private storage object comes first, then the live native
 * property reached through the handle, then the C570x576i50 default. VCL_PopulateStorage copies
 * the native value into that storage, and VCL_PopulateFromStorage writes it back once a handle
 * exists; each of them calls the base afterwards. The image size is a child object that is built
 * again on each initialization, and the previous child is removed first.
 */
using System;

namespace Ixvotix.VideoLab
{
[System.ComponentModel.Description( "Base class for generic video generators." )]
[System.ComponentModel.ToolboxItem( false )]
public class BasicGenericGen : CommonGen
{
/// <summary>
/// Holds values set while no native handle exists. Its VideoFormat slot counts only after a setter
/// or a snapshot has assigned it.
/// </summary>
private class __T_VCL_TMP_STORAGE__
{
	public Vcl.VclTmpStorage<Ixvotix.VideoLab.VideoFormat > VideoFormat;
}
	/// <summary>
	/// Non-null from a handle-less write or a snapshot until the next VCL_PopulateFromStorage or
	/// VCL_DestroyIntStorge. Get_Has_Storage reports only whether this field is set.
	/// </summary>
	private BasicGenericGen.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	public override bool Get_Has_Storage()
	{
		bool __fp_result = __VCL_TMP_Storage__ != null;
		return __fp_result;
	}


	public override void VCL_PopulateStorage(bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			// The storage is built in a local and stored in the field only after it is filled.
			// That way the VideoFormat getter still sees null storage and reads the native
			// property instead of the empty slot.
			BasicGenericGen.__T_VCL_TMP_STORAGE__ __temp_49 = (BasicGenericGen.__T_VCL_TMP_STORAGE__)(new BasicGenericGen.__T_VCL_TMP_STORAGE__());
			// Without a handle there is nothing to read, so the slot is left unassigned.
			if( Get_Own_Handle() != 0 )
			{
				__temp_49.VideoFormat.Set( this.VideoFormat );
			}
			__VCL_TMP_Storage__ = __temp_49;
		}
		// The base level takes its own snapshot after this one.
		base.VCL_PopulateStorage(InvalidateHandle);

	}


	public override void VCL_PopulateFromStorage()
	{
		// Runs only when both a handle and pending values exist. The base still runs in every
		// case.
		if( Get_Own_Handle() != 0 )
		if( __VCL_TMP_Storage__ != null )
		{
			BasicGenericGen.__T_VCL_TMP_STORAGE__ __temp_50 = __VCL_TMP_Storage__;
			// The field is cleared before the format is assigned. With a handle and null storage,
			// the VideoFormat setter takes its native branch instead of writing back into storage.
			__VCL_TMP_Storage__ = null;
			// Only a slot that was actually set replaces the native value. An unassigned slot
			// leaves the handle's current format as it is.
			if( (__temp_50.VideoFormat.IsAssigned()) )
			this.VideoFormat = __temp_50.VideoFormat.Get();
			IDisposable __temp_51 = (IDisposable)(__temp_50 as IDisposable);
			if( __temp_51 != null )
			__temp_51 .Dispose(); else;
		}
		base.VCL_PopulateFromStorage();
	}


	FilterOutputSize __m_VCL_ImageSize;
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.Browsable( true )]
	public Ixvotix.VideoLab.FilterOutputSize ImageSize
	{
		get
		{
			FilterOutputSize __fp_result = __m_VCL_ImageSize;
			return __fp_result;
		}
		set
		{
			// Removes the current child from this container before a new one, wrapping the
			// assigned value, takes its place under the name ImageSize.
			Remove_VCL_Child( __m_VCL_ImageSize );
			__m_VCL_ImageSize = (FilterOutputSize)(new FilterOutputSize((Vcl.IVclContainer)this, "ImageSize", value));
		}

	}	// ImageSize

	[System.ComponentModel.Browsable( true )]
	[System.ComponentModel.DefaultValue( Ixvotix.VideoLab.VideoFormat.C570x576i50 )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[System.ComponentModel.Description( "Specifies the video format for the generator." )]
	public VideoFormat VideoFormat
	{
		get
		{
			VideoFormat __fp_result;

			// Example: with no handle and nothing stored, a read returns C570x576i50. After a
			// handle-less write of another format, reads return that format from storage until
			// VCL_PopulateFromStorage moves it to the native side.
			if( __VCL_TMP_Storage__ != null )
			__fp_result = __VCL_TMP_Storage__.VideoFormat.Get(); else
			if( Get_Own_Handle() != 0 )
			__fp_result = (VideoFormat)Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "VideoFormat");
			else
			__fp_result = Ixvotix.VideoLab.VideoFormat.C570x576i50;

			return __fp_result;
		}
		set
		{
			// Without a handle, storage is created on demand. With a handle, a value still goes to
			// storage if a snapshot is pending, and only otherwise to the native property as its
			// integer value.
			if( Get_Own_Handle() == 0 )
			if( __VCL_TMP_Storage__ == null )
			__VCL_TMP_Storage__ = new BasicGenericGen.__T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.VideoFormat.Set( value ); else
			Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "VideoFormat", (int)value);
		}
	}	// VideoFormat


	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			IDisposable __temp_52 = (IDisposable)(__VCL_TMP_Storage__ as IDisposable);
			if( __temp_52 != null )
			__temp_52 .Dispose(); else;
			__VCL_TMP_Storage__ = null;
		}
		// The ImageSize child has its own storage to discard, so it is cleared after this level
		// and before the base clears its own.
		__m_VCL_ImageSize.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}


	/// <summary>
	/// Hides, rather than overrides, the base method of the same signature, so each constructor
	/// level runs its own version. This one ignores Opened, replaces the ImageSize child with a
	/// fresh default, and then always passes true for Opened to the base.
	/// </summary>
	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
	{
		Remove_VCL_Child( __m_VCL_ImageSize );
		__m_VCL_ImageSize = (FilterOutputSize)(new FilterOutputSize((Vcl.IVclContainer)this, "ImageSize"));
		base._VCL_InitializeDefaults(FormInitSection, true);
	}


	/// <summary>
	/// The form flag given to initialization comes from whether root is non-null, and m_InUpdate is
	/// raised around the call. If initialization throws, the completion flag stays false and the
	/// finally block disposes the base part.
	/// </summary>
	public BasicGenericGen(System.ComponentModel.IComponent root, bool FormInitSection, bool Opened) : base(root, FormInitSection, false)
	{
		bool __temp_53 = false;
		try
		{
			m_InUpdate = m_InUpdate + 1;
			byte __temp_54;
			if( root != null )
			__temp_54 = (byte)1; else
			__temp_54 = (byte)0;
			_VCL_InitializeDefaults(__temp_54 != 0 ? true : false, true);
			m_InUpdate = m_InUpdate - 1;
			__temp_53 = true;
		}
		finally
		{
			if( (!__temp_53) )
			base.Dispose(true);
		}
	}


	public BasicGenericGen(System.ComponentModel.IComponent root, bool FormInitSection) : base(root, FormInitSection, false)
	{
		bool __temp_55 = false;
		try
		{
			m_InUpdate = m_InUpdate + 1;
			byte __temp_56;
			if( root != null )
			__temp_56 = (byte)1; else
			__temp_56 = (byte)0;
			_VCL_InitializeDefaults(__temp_56 != 0 ? true : false, false);
			m_InUpdate = m_InUpdate - 1;
			__temp_55 = true;
		}
		finally
		{
			if( (!__temp_55) )
			base.Dispose(true);
		}
	}


	/// <summary>
	/// Passes FormInitSection straight through and leaves m_InUpdate as it is.
	/// </summary>
	public BasicGenericGen(bool FormInitSection) : base(FormInitSection)
	{
		bool __temp_57 = false;
		try
		{
			_VCL_InitializeDefaults(FormInitSection, false);
			__temp_57 = true;
		}
		finally
		{
			if( (!__temp_57) )
			base.Dispose(true);
		}
	}


	/// <summary>
	/// Same pattern as the root constructors, with the flag taken from whether container is
	/// non-null.
	/// </summary>
	public BasicGenericGen(System.ComponentModel.IContainer container) : base(container)
	{
		bool __temp_58 = false;
		try
		{
			m_InUpdate = m_InUpdate + 1;
			byte __temp_59;
			if( container != null )
			__temp_59 = (byte)1; else
			__temp_59 = (byte)0;
			_VCL_InitializeDefaults(__temp_59 != 0 ? true : false, false);
			m_InUpdate = m_InUpdate - 1;
			__temp_58 = true;
		}
		finally
		{
			if( (!__temp_58) )
			base.Dispose(true);
		}
	}


	public BasicGenericGen(System.ComponentModel.IComponent root) : base(root)
	{
		bool __temp_60 = false;
		try
		{
			m_InUpdate = m_InUpdate + 1;
			byte __temp_61;
			if( root != null )
			__temp_61 = (byte)1; else
			__temp_61 = (byte)0;
			_VCL_InitializeDefaults(__temp_61 != 0 ? true : false, false);
			m_InUpdate = m_InUpdate - 1;
			__temp_60 = true;
		}
		finally
		{
			if( (!__temp_60) )
			base.Dispose(true);
		}
	}


	/// <summary>
	/// The base receives 100. This form differs from the parameterless one only in the Opened
	/// value, which this level's initialization does not use.
	/// </summary>
	public BasicGenericGen(int Dummy) : base(100)
	{
		bool __temp_62 = false;
		try
		{
			_VCL_InitializeDefaults(false, true);
			__temp_62 = true;
		}
		finally
		{
			if( (!__temp_62) )
			base.Dispose(true);
		}
	}


	public BasicGenericGen() : base(100)
	{
		bool __temp_63 = false;
		try
		{
			_VCL_InitializeDefaults(false, false);
			__temp_63 = true;
		}
		finally
		{
			if( (!__temp_63) )
			base.Dispose(true);
		}
	}


	private void DisposeMembers()
	{
		// Returns at once when m_IsDisposed is already set.
		if( m_IsDisposed )
		return;

		if( __VCL_TMP_Storage__ != null )
		{
			IDisposable __temp_64 = (IDisposable)(__VCL_TMP_Storage__ as IDisposable);
			if( __temp_64 != null )
			__temp_64 .Dispose();
		}
		// The ImageSize child is disposed here, after any pending storage.
		IDisposable __temp_65 = (IDisposable)(__m_VCL_ImageSize as IDisposable);
		if( __temp_65 != null )
		__temp_65 .Dispose();
	}


	/// <summary>
	/// Member cleanup runs inside try, so base.Dispose(true) still runs if it throws. When
	/// Disposing is false, member cleanup is skipped.
	/// </summary>
	protected override void Dispose(bool Disposing)
	{
		if( Disposing )
		{
			try
			{
				DisposeMembers();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
		base.Dispose( false );
	}


}	// BasicGenericGen
}	// Ixvotix.VideoLab
