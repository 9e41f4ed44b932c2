/*
 * Wraps closed-caption settings with two boolean properties and a raw-data event. While
 * Get_Own_Handle() returns 0, property writes go into a private temporary storage object.
 * VCL_PopulateFromStorage later pushes the assigned values to the native integer properties
 * "Enabled" and "Apply" and drops the storage, and VCL_PopulateStorage does the reverse by
 * snapshotting native values into new storage. Getters read storage first, then the native
 * property, and report false when neither is available. Every constructor creates a dispatcher
 * that carries event handler registrations, and disposal clears it.
 */
namespace Ixvotix.VideoLab
{
[System.ComponentModel.Description("Closed captions settings class.")]
[System.ComponentModel.ToolboxItem(false)]
public class ClosedCaptions : Vcl.VclProperty
{
	/// <summary>
	/// Holds pending values for each property; IsAssigned is checked before a value is copied out,
	/// so only values that were set get transferred.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<System.Boolean> Enabled;
		public Vcl.VclTmpStorage<System.Boolean> Apply;

	} //class __T_VCL_TMP_STORAGE__
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override System.Boolean Get_Has_Storage()
	{
		return ( __VCL_TMP_Storage__ != null );
	} //Get_Has_Storage

	public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean InvalidateHandle)
	{
		// Existing storage is kept as it is, so a second call does not overwrite pending values.
		if ( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ TempStorage = new __T_VCL_TMP_STORAGE__();
			// Native values are read only when a handle exists; without one the new storage has
			// nothing assigned.
			if ( Get_Own_Handle() != 0 )
			{
				TempStorage.Enabled.Set( Enabled );
				TempStorage.Apply.Set( Apply );
			}
			// The field is assigned only after the reads above because the getters prefer storage:
			// assigning it first would make Enabled and Apply read back from the empty storage
			// instead of the native object.
			__VCL_TMP_Storage__ = TempStorage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		// Without a handle nothing is applied, and the storage stays in place for a later call.
		if ( Get_Own_Handle() != 0 )
		{
			if ( __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ TempStorage = __VCL_TMP_Storage__;
				// Storage is detached before the assignments so that the Enabled and Apply setters
				// take their native branch instead of writing back into storage.
				__VCL_TMP_Storage__ = null;
				if ( TempStorage.Enabled.IsAssigned() )
					Enabled = TempStorage.Enabled.Get();
				if ( TempStorage.Apply.IsAssigned() )
					Apply = TempStorage.Apply.Get();
				System.IDisposable TempStorageAsDisposable = (object) TempStorage as System.IDisposable;
				if ( TempStorageAsDisposable != null )
					TempStorageAsDisposable.Dispose();
			}

			// Hands the current handle and the combined handler delegate to the dispatcher once
			// properties are applied, so the "OnRawData" registration is checked when a handle
			// exists.
			__m_VCL_OnRawDataDispatch.CheckReff( Get_Own_Handle(), "OnRawData", __m_VCL_OnRawData );
		}

		base.VCL_PopulateFromStorage();
	}

	OnRawCaptionData __m_VCL_OnRawData;
	Ixvotix.VideoLab.Native.VLDSCapture._OnRawCaptionData_ __m_VCL_OnRawDataDispatch;
	[System.ComponentModel.Description("Occurs when raw text data is extracted from the closed captions stream.")]
	public event OnRawCaptionData RawData
	{
		add
		{
			// The dispatcher always receives the whole combined delegate after the change, not
			// just the handler being added; after the last removal that delegate is null.
			__m_VCL_OnRawData += value;
			__m_VCL_OnRawDataDispatch.AddReff( Get_Own_Handle(), "OnRawData", __m_VCL_OnRawData );
		}
		remove
		{
			__m_VCL_OnRawData -= value;
			__m_VCL_OnRawDataDispatch.RemoveReff( Get_Own_Handle(), "OnRawData", __m_VCL_OnRawData );
		}
	}
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(false)]
	[System.ComponentModel.Description("Enables/Disables the Closed Caption support.")]
	public System.Boolean Enabled
	{
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			// Pending storage wins over the native value, and with neither storage nor handle the
			// property reads as false.
			if ( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Enabled.Get();
			if ( Get_Own_Handle() == 0 )
				return false;
			return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0 );
		} //get
		[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			// Example: setting Enabled = true before a handle exists creates storage and records
			// true there; a later VCL_PopulateFromStorage with a handle writes 1 to the native
			// "Enabled" property.
			if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Enabled.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
		}

	} // Enabled

	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(false)]
	[System.ComponentModel.Description("Apply the closed caption over the video frames.")]
	public System.Boolean Apply
	{
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			// Uses the same lookup order as Enabled: storage first, then false without a handle,
			// then a nonzero native "Apply".
			if ( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Apply.Get();
			if ( Get_Own_Handle() == 0 )
				return false;
			return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Apply" ) != 0 );
		} //get
		[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			// Uses the same storage-or-native routing as Enabled, writing true to the native side
			// as 1 and false as 0.
			if ( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if ( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Apply.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Apply", value ? 1 : 0 );
		}

	} // Apply

	/// <summary>
	/// Discards pending values without applying them, unlike VCL_PopulateFromStorage.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if ( __VCL_TMP_Storage__ != null )
		{
			System.IDisposable TempStorageAsDisposable = (object) __VCL_TMP_Storage__ as System.IDisposable;
			if ( TempStorageAsDisposable != null )
				TempStorageAsDisposable.Dispose();
			__VCL_TMP_Storage__ = null;
		}

		base.VCL_DestroyIntStorge();
	}

#region Constructor & Destructor
	public ClosedCaptions( System.Int32 handle ) : base( handle )
	{
		try
		{
			__m_VCL_OnRawDataDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._OnRawCaptionData_( this );
		}
		catch
		{
			// If creating the dispatcher fails, the base part is disposed before the exception is
			// rethrown, so base clean-up still runs for the half-built object.
			base.Dispose( true );
			throw;
		}

	} // ClosedCaptions

	public ClosedCaptions( Vcl.IVclContainer container, System.Int32 handle, ClosedCaptions other ) : base( container, handle, other )
	{
		try
		{
			// A container that is itself in storage mode makes this object start in storage mode
			// too, so early property writes are held rather than sent natively.
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnRawDataDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._OnRawCaptionData_( this );
			if ( other == null )
				return;
			// From a source in storage mode only assigned values are copied, and unassigned ones
			// keep this object's defaults.
			if ( other.__VCL_TMP_Storage__ != null )
			{
				if ( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
				if ( other.__VCL_TMP_Storage__.Apply.IsAssigned() )
					Apply = other.__VCL_TMP_Storage__.Apply.Get();
				return;
			}
			// A source with neither storage nor a handle has nothing to read, so copying stops;
			// otherwise its getters supply the values.
			if ( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0  ))
				return;
			Enabled = other.Enabled;
			Apply = other.Apply;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	} // ClosedCaptions

	public ClosedCaptions( Vcl.IVclContainer container, System.Int32 handle ) : base( container, handle )
	{
		try
		{
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnRawDataDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._OnRawCaptionData_( this );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}

	} // ClosedCaptions

	/// <summary>
	/// Follows the same copy rules as the handle-based copy constructor, but passes a property name
	/// to the base instead of a handle.
	/// </summary>
	public ClosedCaptions( Vcl.IVclContainer container, System.String property_name, ClosedCaptions other ) : base( container, property_name, other )
	{
		try
		{
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnRawDataDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._OnRawCaptionData_( this );
			if ( other == null )
				return;
			if ( other.__VCL_TMP_Storage__ != null )
			{
				if ( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
				if ( other.__VCL_TMP_Storage__.Apply.IsAssigned() )
					Apply = other.__VCL_TMP_Storage__.Apply.Get();
				return;
			}
			if ( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0  ))
				return;
			Enabled = other.Enabled;
			Apply = other.Apply;
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	} // ClosedCaptions

	public ClosedCaptions( Vcl.IVclContainer container, System.String property_name ) : base( container, property_name )
	{
		try
		{
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnRawDataDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._OnRawCaptionData_( this );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	} // ClosedCaptions

	public ClosedCaptions( Vcl.IVclContainer container ) :base( container )
	{
		try
		{
			if ( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnRawDataDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._OnRawCaptionData_( this );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}
	} // ClosedCaptions

	public ClosedCaptions()
	{
		try
		{
			// A parameterless instance always starts in storage mode, so its properties can be set
			// before any native object exists.
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_OnRawDataDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._OnRawCaptionData_( this );
		}
		catch
		{
			base.Dispose( true );
			throw;
		}

	} // ClosedCaptions

	void CleanupUsingResources()
	{
		// All clean-up is skipped once m_IsDisposed is set.
		if ( m_IsDisposed )
			return;
		if ( __VCL_TMP_Storage__ != null )
		{
			System.IDisposable TempStorageAsDisposable = (object) __VCL_TMP_Storage__ as System.IDisposable;
			if ( TempStorageAsDisposable != null )
				TempStorageAsDisposable.Dispose();
		}

		// Clears the dispatcher's "OnRawData" registration for the current handle.
		__m_VCL_OnRawDataDispatch.ClearReff( Get_Own_Handle(), "OnRawData" );
	}

	protected override void Dispose( [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean cleanup_)
	{
		if ( cleanup_)
		{
			try
			{
				CleanupUsingResources();
			}
			finally
			{
				// Placed in finally so the base is disposed even if clean-up throws; when cleanup_
				// is false only the base runs, and storage and event registration are left
				// untouched.
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}
#endregion Constructor & Destructor

} // ClosedCaptions
}
