/*
 * Wraps native integer and boolean adjustment properties so that Value can be read and written
 * whether or not a native handle exists yet. Each class may hold a temporary storage object. While
 * that storage is present, Value goes to it; once it is gone, Value goes through the native
 * handle. VCL_PopulateStorage takes a snapshot of the native value into storage,
 * VCL_PopulateFromStorage pushes a stored value back through the handle and drops the storage, and
 * VCL_DestroyIntStorge discards the storage. Constructors use the container, or the instance being
 * copied, to decide whether to start with storage and which value to copy.
 */
namespace Ixvotix
{
namespace VideoLab
{

/// <summary>
/// Integer variant: Value is an int, and Min, Max, Delta, DefaultValue and RangesSupported are read
/// from the native object.
/// </summary>
[global::System.ComponentModel.Description("Integer adjustment properties class.")]
[global::System.ComponentModel.ToolboxItem(false)]
public class DSIntegerAdjustmentProperty : global::Ixvotix.VideoLab.DSAdjustmentProperty
{
	/// <summary>
	/// Holds a pending Value for the stretch in which it cannot or should not go to the native
	/// object; IsAssigned tells a value that was really set apart from an untouched slot.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public global::Vcl.VclTmpStorage<int>  Value;
	}

	/// <summary>
	/// Null means Value goes straight through the native handle; non-null means every Value read
	/// and write goes here instead.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	/// <summary>
	/// Reports whether a pending value is held; containers and copy constructors check this to
	/// decide whether a new instance should also start with storage.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null ? true : false;
	}

	/// <summary>
	/// Does nothing of its own when storage already exists, so a value already pending is never
	/// overwritten; the base call always runs.
	/// </summary>
	public override void VCL_PopulateStorage([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
	{
		if ( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ __local__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			// Fills the local object before publishing it to the field: if the field were set
			// first, the Value getter would read the empty storage instead of the native value.
			if ( ( Get_Own_Handle() != 0 ) )
			{
				__local__VCL_TMP_Storage__.Value.Set(this.Value);
			}

			__VCL_TMP_Storage__ = __local__VCL_TMP_Storage__;
		}

		base.VCL_PopulateStorage(InvalidateHandle);
	}

	/// <summary>
	/// Only acts when both a handle and storage exist; with no handle the pending value must stay
	/// where it is, since there is nowhere to send it yet.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if ( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ tmpStorage = __VCL_TMP_Storage__;
			// The field is cleared before assigning Value so that the setter, which sees no
			// storage and a non-zero handle, calls the native SetValue instead of writing back
			// into the storage being drained.
			__VCL_TMP_Storage__ = null;
			// Unassigned storage pushes nothing, so the native object keeps its own value; e.g.
			// Value set to 5 with no handle gives a later native SetValue(handle, 5).
			if ( (tmpStorage.Value.IsAssigned()) )
			{
				this.Value = tmpStorage.Value.Get();
			}

			global::System.IDisposable tempDisposable = tmpStorage as global::System.IDisposable;
			if ( tempDisposable != null ) { tempDisposable.Dispose(); }

		}

		base.VCL_PopulateFromStorage();
	}

	/// <summary>
	/// Min, Max, Delta and DefaultValue each query the native object through Get_Own_Handle() with
	/// no storage fallback, so unlike Value they report nothing cached; they are hidden from the
	/// designer and not serialized.
	/// </summary>
	[global::System.ComponentModel.Browsable(false)]
	[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Description("Returns the minimum value of the property.")]
	public int Min
	{
		get
		{
			int Result = global::Ixvotix.VideoLab.Native.TVLDSIntegerAdjustmentProperty.GetMin(Get_Own_Handle());
			return Result;
		}
	}

	[global::System.ComponentModel.Browsable(false)]
	[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Description("Returns the maximum value of the property.")]
	public int Max
	{
		get
		{
			int Result = global::Ixvotix.VideoLab.Native.TVLDSIntegerAdjustmentProperty.GetMax(Get_Own_Handle());
			return Result;
		}
	}

	[global::System.ComponentModel.Browsable(false)]
	[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Description("Returns the step size for the property.")]
	public int Delta
	{
		get
		{
			int Result = global::Ixvotix.VideoLab.Native.TVLDSIntegerAdjustmentProperty.GetDelta(Get_Own_Handle());
			return Result;
		}
	}

	[global::System.ComponentModel.Browsable(false)]
	[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Description("Returns the default value of the property")]
	public int DefaultValue
	{
		get
		{
			int Result = global::Ixvotix.VideoLab.Native.TVLDSIntegerAdjustmentProperty.GetDefault(Get_Own_Handle());
			return Result;
		}
	}

	/// <summary>
	/// Also a direct native query, with no storage fallback.
	/// </summary>
	[global::System.ComponentModel.Browsable(false)]
	[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	[global::System.ComponentModel.Description("Ranges are supported for this property")]
	public bool RangesSupported
	{
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			bool Result = global::Ixvotix.VideoLab.Native.TVLDSIntegerAdjustmentProperty.GetRangesSupported(Get_Own_Handle());
			return Result;
		}
	}

	/// <summary>
	/// Shown and serialized in the designer through LocalPropertyEditor, unlike the range
	/// properties above.
	/// </summary>
	[global::System.ComponentModel.Browsable(true)]
	[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
	[global::System.ComponentModel.Description("Integer value of the adjustment property.")]
	public int Value
	{
		get
		{
			int Result;
			// Pending storage wins over the handle, even when a handle exists.
			if ( (__VCL_TMP_Storage__ != null) )
			{
				Result = __VCL_TMP_Storage__.Value.Get();
			}
			else if ( (Get_Own_Handle() != 0) )
			{
				Result = global::Ixvotix.VideoLab.Native.TVLDSIntegerAdjustmentProperty.GetValue(Get_Own_Handle());
			}
			else
			{
				// With neither storage nor handle there is no source, so 0 is returned.
				Result = 0;
			}

			return Result;
		}

		set
		{
			// Lazily creates storage on the first write without a handle, so a value set before
			// the native object exists is kept rather than lost.
			if ( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}

			if ( (__VCL_TMP_Storage__ != null) )
			{
				__VCL_TMP_Storage__.Value.Set(value);
			}
			else
			{
				global::Ixvotix.VideoLab.Native.TVLDSIntegerAdjustmentProperty.SetValue(Get_Own_Handle(), value);
			}
		}
	}

	/// <summary>
	/// Unlike DisposeStorage, also clears the field, so later Value access falls back to the native
	/// handle or to 0.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if ( (__VCL_TMP_Storage__ != null) )
		{
			global::System.IDisposable tempDisposable = __VCL_TMP_Storage__ as global::System.IDisposable;
			if ( tempDisposable != null ) { tempDisposable.Dispose(); }
			__VCL_TMP_Storage__ = null;
		}

		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Wraps an existing handle without creating storage, so Value reads and writes go to the
	/// native object at once.
	/// </summary>
	public DSIntegerAdjustmentProperty(int handle) : 
			base(handle)
	{
	}

	/// <summary>
	/// Copy constructor: this instance gets storage only if the container has storage; copying then
	/// prefers the other instance's pending value, then its live value.
	/// </summary>
	public DSIntegerAdjustmentProperty(global::Vcl.IVclContainer container, int handle, DSIntegerAdjustmentProperty other) : 
			base(container, handle, other)
	{
		bool __OK__ = false;
		try
		{
			if ( (container.Get_Has_Storage()) )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}

			if ( ( object.ReferenceEquals(other, null) ) )
			{
				__OK__ = true;
				return;
			}

			// The other instance's storage is copied only when it holds an assigned value; an
			// unassigned slot leaves this instance at its own default.
			if ( (other.__VCL_TMP_Storage__ != null) )
			{
				if ( (other.__VCL_TMP_Storage__.Value.IsAssigned()) )
				{
					this.Value = other.__VCL_TMP_Storage__.Value.Get();
				}

				__OK__ = true;
				return;
			}

			// An instance with no storage and no handle has no value to copy.
			if ( ( false == (other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ) ) )
			{
				__OK__ = true;
				return;
			}

			// Goes through the setter, which writes to this instance's storage if present,
			// otherwise creates it when there is no handle, otherwise calls the native SetValue.
			this.Value = other.Value;
			__OK__ = true;
		}

		finally 
		{
			 // If any step threw, releases what the base constructor set up before the exception
			 // leaves; base.Dispose(true) is called directly, so this class's DisposeStorage is
			 // skipped.
			 if ( false == __OK__ ) { base.Dispose(true); }
		}
	}

	/// <summary>
	/// Gives this instance storage only when the container has storage, so new instances mirror the
	/// container's mode.
	/// </summary>
	public DSIntegerAdjustmentProperty(global::Vcl.IVclContainer container, int handle) : 
			base(container, handle)
	{
		bool __OK__ = false;
		try
		{
			if ( false == (container.Get_Has_Storage()) )
			{
				__OK__ = true;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__OK__ = true;
		}

		finally 
		{
			 if ( false == __OK__ ) { base.Dispose(true); }
		}
	}

	/// <summary>
	/// Same copy rules as the handle-based copy constructor, but the base is built from a property
	/// name.
	/// </summary>
	public DSIntegerAdjustmentProperty(global::Vcl.IVclContainer container, string property_name, DSIntegerAdjustmentProperty other) : 
			base(container, property_name, other)
	{
		bool __OK__ = false;
		try
		{
			if ( (container.Get_Has_Storage()) )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}

			if ( ( object.ReferenceEquals(other, null) ) )
			{
				__OK__ = true;
				return;
			}

			if ( (other.__VCL_TMP_Storage__ != null) )
			{
				if ( (other.__VCL_TMP_Storage__.Value.IsAssigned()) )
				{
					this.Value = other.__VCL_TMP_Storage__.Value.Get();
				}

				__OK__ = true;
				return;
			}

			if ( ( false == (other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ) ) )
			{
				__OK__ = true;
				return;
			}

			this.Value = other.Value;
			__OK__ = true;
		}

		finally 
		{
			 if ( false == __OK__ ) { base.Dispose(true); }
		}
	}

	/// <summary>
	/// Name-based counterpart of the container-and-handle constructor, with the same storage rule.
	/// </summary>
	public DSIntegerAdjustmentProperty(global::Vcl.IVclContainer container, string property_name) : 
			base(container, property_name)
	{
		bool __OK__ = false;
		try
		{
			if ( false == (container.Get_Has_Storage()) )
			{
				__OK__ = true;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__OK__ = true;
		}

		finally 
		{
			 if ( false == __OK__ ) { base.Dispose(true); }
		}
	}

	/// <summary>
	/// Same storage rule as the other container constructors, with only the container passed to the
	/// base.
	/// </summary>
	public DSIntegerAdjustmentProperty(global::Vcl.IVclContainer container) : 
			base(container)
	{
		bool __OK__ = false;
		try
		{
			if ( false == (container.Get_Has_Storage()) )
			{
				__OK__ = true;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__OK__ = true;
		}

		finally 
		{
			 if ( false == __OK__ ) { base.Dispose(true); }
		}
	}

	/// <summary>
	/// Always starts with storage, so Value is kept locally until a handle exists and
	/// VCL_PopulateFromStorage pushes it.
	/// </summary>
	public DSIntegerAdjustmentProperty() : 
			base()
	{
		bool __OK__ = false;
		try
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__OK__ = true;
		}

		finally 
		{
			 if ( false == __OK__ ) { base.Dispose(true); }
		}
	}

	/// <summary>
	/// Returns early once the object is disposed; the storage is only disposed, not cleared.
	/// </summary>
	private void DisposeStorage()
	{
		if ( (m_IsDisposed) )
		{
			return;
		}

		if ( (__VCL_TMP_Storage__ != null) )
		{
			global::System.IDisposable tempDisposable = __VCL_TMP_Storage__ as global::System.IDisposable;
			if ( tempDisposable != null ) { tempDisposable.Dispose(); }
		}

	}

	/// <summary>
	/// On the disposing path the base is released in finally even if storage cleanup throws; the
	/// finalizer path (false) leaves the managed storage alone and only calls the base.
	/// </summary>
	protected  override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool __param_Disposing)
	{
		if ( (__param_Disposing) )
		{
			try
			{
				this.DisposeStorage();
			}
			finally 
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
/// <summary>
/// Boolean variant: same storage and handle rules as the integer class, but with no range queries.
/// </summary>
[global::System.ComponentModel.ToolboxItem(false)]
[global::System.ComponentModel.Description("Boolean adjustment properties class.")]
public class DSBooleanAdjustmentProperty : global::Ixvotix.VideoLab.DSAdjustmentProperty
{
	private class __T_VCL_TMP_STORAGE__
	{
		public global::Vcl.VclTmpStorage<bool>  Value;
	}

	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
	[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null ? true : false;
	}

	/// <summary>
	/// As in the integer class, fills the local object before assigning the field so the getter
	/// still reads the native value.
	/// </summary>
	public override void VCL_PopulateStorage([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
	{
		if ( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ __local__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			if ( ( Get_Own_Handle() != 0 ) )
			{
				__local__VCL_TMP_Storage__.Value.Set(this.Value);
			}

			__VCL_TMP_Storage__ = __local__VCL_TMP_Storage__;
		}

		base.VCL_PopulateStorage(InvalidateHandle);
	}

	/// <summary>
	/// Clears the field before assigning Value so the setter calls the native SetValue rather than
	/// writing back into storage.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if ( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ tmpStorage = __VCL_TMP_Storage__;
			__VCL_TMP_Storage__ = null;
			if ( (tmpStorage.Value.IsAssigned()) )
			{
				this.Value = tmpStorage.Value.Get();
			}

			global::System.IDisposable tempDisposable = tmpStorage as global::System.IDisposable;
			if ( tempDisposable != null ) { tempDisposable.Dispose(); }

		}

		base.VCL_PopulateFromStorage();
	}

	/// <summary>
	/// The DefaultValue(false) attribute matches the false that the getter returns when there is
	/// neither storage nor a handle.
	/// </summary>
	[global::System.ComponentModel.Browsable(true)]
	[global::System.ComponentModel.Description("Boolean value of the adjustment property.")]
	[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[global::System.ComponentModel.Editor(typeof(global::Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(global::System.Drawing.Design.UITypeEditor))]
	[global::System.ComponentModel.DefaultValue(false)]
	public bool Value
	{
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			bool Result;
			if ( (__VCL_TMP_Storage__ != null) )
			{
				Result = __VCL_TMP_Storage__.Value.Get();
			}
			else if ( (Get_Own_Handle() != 0) )
			{
				Result = global::Ixvotix.VideoLab.Native.TVLDSBooleanAdjustmentProperty.GetValue(Get_Own_Handle());
			}
			else
			{
				Result = false;
			}

			return Result;
		}

		[param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			// As in the integer setter, a write with no handle lazily creates storage to keep the
			// value.
			if ( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}

			if ( (__VCL_TMP_Storage__ != null) )
			{
				__VCL_TMP_Storage__.Value.Set(value);
			}
			else
			{
				global::Ixvotix.VideoLab.Native.TVLDSBooleanAdjustmentProperty.SetValue(Get_Own_Handle(), value);
			}
		}
	}

	/// <summary>
	/// Disposes and clears storage so later reads fall back to the handle or to false.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if ( (__VCL_TMP_Storage__ != null) )
		{
			global::System.IDisposable tempDisposable = __VCL_TMP_Storage__ as global::System.IDisposable;
			if ( tempDisposable != null ) { tempDisposable.Dispose(); }
			__VCL_TMP_Storage__ = null;
		}

		base.VCL_DestroyIntStorge();
	}

	public DSBooleanAdjustmentProperty(int handle) : 
			base(handle)
	{
	}

	/// <summary>
	/// Copy order: the other's assigned pending value, then nothing if it has neither storage nor
	/// handle, else its live Value.
	/// </summary>
	public DSBooleanAdjustmentProperty(global::Vcl.IVclContainer container, int handle, DSBooleanAdjustmentProperty other) : 
			base(container, handle, other)
	{
		bool __OK__ = false;
		try
		{
			if ( (container.Get_Has_Storage()) )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}

			if ( ( object.ReferenceEquals(other, null) ) )
			{
				__OK__ = true;
				return;
			}

			if ( (other.__VCL_TMP_Storage__ != null) )
			{
				if ( (other.__VCL_TMP_Storage__.Value.IsAssigned()) )
				{
					this.Value = other.__VCL_TMP_Storage__.Value.Get();
				}

				__OK__ = true;
				return;
			}

			if ( ( false == (other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ) ) )
			{
				__OK__ = true;
				return;
			}

			this.Value = other.Value;
			__OK__ = true;
		}

		finally 
		{
			 // On failure, releases the base state and skips DisposeStorage, as in the integer
			 // class.
			 if ( false == __OK__ ) { base.Dispose(true); }
		}
	}

	/// <summary>
	/// Creates storage only when the container has storage.
	/// </summary>
	public DSBooleanAdjustmentProperty(global::Vcl.IVclContainer container, int handle) : 
			base(container, handle)
	{
		bool __OK__ = false;
		try
		{
			if ( false == (container.Get_Has_Storage()) )
			{
				__OK__ = true;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__OK__ = true;
		}

		finally 
		{
			 if ( false == __OK__ ) { base.Dispose(true); }
		}
	}

	/// <summary>
	/// Name-based copy constructor with the same rules as the handle-based one.
	/// </summary>
	public DSBooleanAdjustmentProperty(global::Vcl.IVclContainer container, string property_name, DSBooleanAdjustmentProperty other) : 
			base(container, property_name, other)
	{
		bool __OK__ = false;
		try
		{
			if ( (container.Get_Has_Storage()) )
			{
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}

			if ( ( object.ReferenceEquals(other, null) ) )
			{
				__OK__ = true;
				return;
			}

			if ( (other.__VCL_TMP_Storage__ != null) )
			{
				if ( (other.__VCL_TMP_Storage__.Value.IsAssigned()) )
				{
					this.Value = other.__VCL_TMP_Storage__.Value.Get();
				}

				__OK__ = true;
				return;
			}

			if ( ( false == (other.Get_Has_Storage()) && ( other.Get_Own_Handle() == 0 ) ) )
			{
				__OK__ = true;
				return;
			}

			this.Value = other.Value;
			__OK__ = true;
		}

		finally 
		{
			 if ( false == __OK__ ) { base.Dispose(true); }
		}
	}

	public DSBooleanAdjustmentProperty(global::Vcl.IVclContainer container, string property_name) : 
			base(container, property_name)
	{
		bool __OK__ = false;
		try
		{
			if ( false == (container.Get_Has_Storage()) )
			{
				__OK__ = true;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__OK__ = true;
		}

		finally 
		{
			 if ( false == __OK__ ) { base.Dispose(true); }
		}
	}

	public DSBooleanAdjustmentProperty(global::Vcl.IVclContainer container) : 
			base(container)
	{
		bool __OK__ = false;
		try
		{
			if ( false == (container.Get_Has_Storage()) )
			{
				__OK__ = true;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__OK__ = true;
		}

		finally 
		{
			 if ( false == __OK__ ) { base.Dispose(true); }
		}
	}

	/// <summary>
	/// Always starts with storage, keeping Value locally until a handle exists.
	/// </summary>
	public DSBooleanAdjustmentProperty() : 
			base()
	{
		bool __OK__ = false;
		try
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__OK__ = true;
		}

		finally 
		{
			 if ( false == __OK__ ) { base.Dispose(true); }
		}
	}

	/// <summary>
	/// Skips disposed objects and leaves the field set.
	/// </summary>
	private void DisposeStorage()
	{
		if ( (m_IsDisposed) )
		{
			return;
		}

		if ( (__VCL_TMP_Storage__ != null) )
		{
			global::System.IDisposable tempDisposable = __VCL_TMP_Storage__ as global::System.IDisposable;
			if ( tempDisposable != null ) { tempDisposable.Dispose(); }
		}

	}

	/// <summary>
	/// The disposing path always reaches base.Dispose(true) through finally; the finalizer path
	/// calls only the base.
	/// </summary>
	protected  override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool __param_Disposing)
	{
		if ( (__param_Disposing) )
		{
			try
			{
				this.DisposeStorage();
			}
			finally 
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
}
}
