/*
 * Keeps an optional region's Enabled flag either in a private side store or on the native object
 * reached through the VCL handle, and moves the value between the two. Reads and writes use the
 * store whenever one exists. A store is created when there is no own handle, or when the container
 * keeps storage. VCL_PopulateStorage snapshots the native value into a fresh store.
 * VCL_PopulateFromStorage detaches the store and writes its assigned value back to the native
 * side. The copy constructors carry Enabled over from whichever side the source holds it on, and
 * disposal releases the store before the base class cleans up.
 */
namespace Ixvotix.VideoLab
{
  [System.ComponentModel.ToolboxItem(false)]
  [System.ComponentModel.Description("Optional rectangular region properties class.")]
  public class OptionalRectRegion : RectRegion
  {
    /// <summary>
    /// Null while the value lives on the native side; when non-null, every Enabled read and write
    /// is served from here instead of the handle.
    /// </summary>
    __VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Get_Has_Storage()
    {
      // True exactly when a side store exists, whether or not any value in it was ever set.
      bool __temp_result = (__VCL_TMP_Storage__ != null ? 1 : 0) != 0;
      return __temp_result;
    }
    
    public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
    {
      // An existing store is kept as is, so values already recorded are not overwritten by a
      // second snapshot.
      if(__VCL_TMP_Storage__ == null)
      {
        __VCL_TMP_STORAGE__ __VCL_TMP_LOCAL_Storage__ = new __VCL_TMP_STORAGE__();
        // The value is read before the store is put in the field, so the getter still reaches the
        // native object; assigning the field first would make it read the empty store. Without an
        // own handle the new store starts with nothing assigned.
        if(Get_Own_Handle() != 0)
        {
          bool Enabled = this.Enabled;
          __VCL_TMP_LOCAL_Storage__.Enabled.Set(Enabled);
        }
        __VCL_TMP_Storage__ = __VCL_TMP_LOCAL_Storage__;
      }
      base.VCL_PopulateStorage(InvalidateHandle);
    }
    
    public override void VCL_PopulateFromStorage()
    {
      // Needs both a native target and recorded values; otherwise nothing is pushed and any store
      // stays in place.
      if(Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
      {
        __VCL_TMP_STORAGE__ __VCL_TMP_LOCAL_Storage__ = __VCL_TMP_Storage__;
        // Detaching the store before the assignment makes the Enabled setter write to the native
        // handle rather than back into the store being drained.
        __VCL_TMP_Storage__ = null;
        // Only a value that was actually set is pushed, so a never-assigned flag leaves the native
        // value untouched.
        if(__VCL_TMP_LOCAL_Storage__.Enabled.IsAssigned())
        {
          bool Enabled = __VCL_TMP_LOCAL_Storage__.Enabled.Get();
          this.Enabled = Enabled;
        }
        if((__VCL_TMP_LOCAL_Storage__ as System.IDisposable) != null)
        	{
        		((System.IDisposable)(__VCL_TMP_LOCAL_Storage__)).Dispose();
        
        	}
        
        }
      base.VCL_PopulateFromStorage();
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Enables/Disables the region.")]
    [System.ComponentModel.DefaultValue(false)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    public bool Enabled
    {
      // Looks in the store first, then reads the native integer property (any nonzero value counts
      // as true), and otherwise yields false, which matches the DefaultValue declared above.
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
      {
        bool __temp_result;
        if(__VCL_TMP_Storage__ != null) __temp_result = __VCL_TMP_Storage__.Enabled.Get();
        else if(Get_Own_Handle() != 0) __temp_result = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Enabled") != 0;
        else __temp_result = false;
        return __temp_result;
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
      {
        // With neither a handle nor a store, a store is created on demand. For example, setting
        // Enabled = true on a detached instance records true here, and VCL_PopulateFromStorage
        // later sends it to the native side as 1.
        if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null)) __VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        if(__VCL_TMP_Storage__ != null) __VCL_TMP_Storage__.Enabled.Set(value);
        else Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Enabled", value ? 1 : 0);
      }
    }
    
    public override void VCL_DestroyIntStorge()
    {
      // Drops the recorded values without pushing them to the native object.
      if(__VCL_TMP_Storage__ != null)
      {
        if((__VCL_TMP_Storage__ as System.IDisposable) != null)
        	((System.IDisposable)(__VCL_TMP_Storage__)).Dispose();
        
        __VCL_TMP_Storage__ = null;
      }
      base.VCL_DestroyIntStorge();
    }
    
    public OptionalRectRegion(int handle) : base(handle)
    {
    }
    
    /// <summary>
    /// need_destroy_handle becomes true on every path that finishes the body. The finally disposes
    /// the base only when an exception left the body before that point.
    /// </summary>
    public OptionalRectRegion(Vcl.IVclContainer container, int handle, OptionalRectRegion other) : base(container, handle, other)
    {
      bool need_destroy_handle = false;
      try
      {
        // The store is made first, so that the Enabled assignments below land in it when the
        // container keeps storage.
        if(container.Get_Has_Storage()) this.__VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        if(other == null)
        {
          need_destroy_handle = true;
          return ;
        }
        // When the source keeps its values in a store, only the assigned ones are copied and its
        // native side is not read.
        if(other.__VCL_TMP_Storage__ != null)
        {
          if(other.__VCL_TMP_Storage__.Enabled.IsAssigned())
          {
            bool Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
            this.Enabled = Enabled;
          }
          
          need_destroy_handle = true;
          return ;
        }
        // A source that has no own handle and reports no storage has nothing to give, so this
        // instance keeps its defaults.
        if(!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
        {
          need_destroy_handle = true;
          return ;
        }
        this.Enabled = other.Enabled;
        need_destroy_handle = true;
      }
      finally
      {
      	if(!need_destroy_handle) base.Dispose(true);
      }
    }
    
    /// <summary>
    /// Creates a store only when the container keeps storage; otherwise values go straight through
    /// the handle.
    /// </summary>
    public OptionalRectRegion(Vcl.IVclContainer container, int handle) : base(container, handle)
    {
    	bool local_need_destroy_handle = false;
    	try
    	{
        if(!container.Get_Has_Storage()) { local_need_destroy_handle = true; return; }
        this.__VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        local_need_destroy_handle = true;
      }
      finally
      {
      	if(!local_need_destroy_handle) base.Dispose(true);
      }
    }
    
    public OptionalRectRegion(Vcl.IVclContainer container, string property_name, OptionalRectRegion other) : base(container, property_name, other)
    {
      bool need_destroy_handle = false;
      try
      {
        if(container.Get_Has_Storage()) this.__VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        if(other == null)
        {
          need_destroy_handle = true;
          return ;
        }
        if(other.__VCL_TMP_Storage__ != null)
        {
          if(other.__VCL_TMP_Storage__.Enabled.IsAssigned())
          {
            bool Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
            this.Enabled = Enabled;
          }
          
          need_destroy_handle = true;
          return ;
        }
        if(!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
        {
          need_destroy_handle = true;
          return ;
        }
        this.Enabled = other.Enabled;
        need_destroy_handle = true;
      }
      finally
      {
      	if(!need_destroy_handle) base.Dispose(true);
      }
    }
    
    public OptionalRectRegion(Vcl.IVclContainer container, string property_name) : base(container, property_name)
    {
    	bool local_need_destroy_handle = false;
    	try
    	{
        if(!container.Get_Has_Storage()) { local_need_destroy_handle = true; return; }
        this.__VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        local_need_destroy_handle = true;
      }
      finally
      {
      	if(!local_need_destroy_handle) base.Dispose(true);
      }
    }
    
    public OptionalRectRegion(Vcl.IVclContainer container) : base(container)
    {
    	bool local_need_destroy_handle = false;
    	try
    	{
        if(!container.Get_Has_Storage()) { local_need_destroy_handle = true; return; }
        this.__VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        local_need_destroy_handle = true;
      }
      finally
      {
      	if(!local_need_destroy_handle) base.Dispose(true);
      }
    }
    
    /// <summary>
    /// Starts with a store unconditionally, so Enabled can be set before any handle exists.
    /// </summary>
    public OptionalRectRegion()
    {
    	bool local_need_destroy_handle = false;
    	try
    	{
        this.__VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        local_need_destroy_handle = true;
      }
      finally
      {
      	if(!local_need_destroy_handle) base.Dispose(true);
      }
    }
    
    /// <summary>
    /// Does nothing on an instance already marked disposed; the store reference itself is not
    /// cleared.
    /// </summary>
    void __Destroy()
    {
      if(m_IsDisposed) return ;
      
      if(__VCL_TMP_Storage__ != null)
      {
        if((__VCL_TMP_Storage__ as System.IDisposable) != null)
        	((System.IDisposable)(__VCL_TMP_Storage__)).Dispose();
      }
    }
    
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if(disposing)
      {
        // The finally makes the base cleanup run even if releasing the store throws.
        try
        {
          __Destroy();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
    /// <summary>
    /// Each slot tracks whether it was ever assigned, which lets the populate and copy paths
    /// transfer only explicitly set values.
    /// </summary>
    class __VCL_TMP_STORAGE__
    {
      public Vcl.VclTmpStorage<bool> Enabled;
    }
    
  }
}
