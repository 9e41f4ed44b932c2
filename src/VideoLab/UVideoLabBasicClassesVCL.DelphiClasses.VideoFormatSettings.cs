/*
 * Holds two video format choices, whether the format is picked automatically and which format is
 * wanted, either in a private side store or on the native object behind the VCL handle. Getters
 * read the store, then the handle, then a fixed default. Setters write to the store, creating one
 * when there is no handle, and otherwise write natively. VCL_PopulateStorage captures both native
 * values into a new store. VCL_PopulateFromStorage detaches the store and writes its assigned
 * values back through the setters. Copy constructors take both values from another instance, and
 * Dispose releases the store before the base.
 */
namespace Ixvotix.VideoLab
{
  [System.ComponentModel.ToolboxItem(false)]
  [System.ComponentModel.Description("Specifies how the video format will be selected.")]
  public class VideoFormatSettings : Vcl.VclProperty
  {
    /// <summary>
    /// Non-null means AutoSelect and Format are served from here rather than from the native
    /// handle.
    /// </summary>
    __VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Get_Has_Storage()
    {
      bool __temp_result = (__VCL_TMP_Storage__ != null ? 1 : 0) != 0;
      return __temp_result;
    }
    
    public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
    {
      // A store that already exists is kept, so values recorded earlier are not overwritten by
      // native ones.
      if(__VCL_TMP_Storage__ == null)
      {
        __VCL_TMP_STORAGE__ __VCL_TMP_LOCAL_Storage__ = new __VCL_TMP_STORAGE__();
        // Both getters run before the field is set, so they read native values; setting the field
        // first would make them read the empty store. Without an own handle both slots stay
        // unassigned.
        if(Get_Own_Handle() != 0)
        {
          bool AutoSelect = this.AutoSelect;
          __VCL_TMP_LOCAL_Storage__.AutoSelect.Set(AutoSelect);
          VideoFormat Format = this.Format;
          __VCL_TMP_LOCAL_Storage__.Format.Set(Format);
        }
        __VCL_TMP_Storage__ = __VCL_TMP_LOCAL_Storage__;
      }
      base.VCL_PopulateStorage(InvalidateHandle);
    }
    
    public override void VCL_PopulateFromStorage()
    {
      // Pushing needs both a native target and a store; otherwise nothing happens here and the
      // store remains.
      if(Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
      {
        __VCL_TMP_STORAGE__ __VCL_TMP_LOCAL_Storage__ = __VCL_TMP_Storage__;
        // Clearing the field first routes the two setters to the native handle instead of back
        // into the store being emptied.
        __VCL_TMP_Storage__ = null;
        // Each slot is pushed only if it was assigned. For example, if only Format was set, native
        // AutoSelect keeps its current value.
        if(__VCL_TMP_LOCAL_Storage__.AutoSelect.IsAssigned())
        {
          bool AutoSelect = __VCL_TMP_LOCAL_Storage__.AutoSelect.Get();
          this.AutoSelect = AutoSelect;
        }
        if(__VCL_TMP_LOCAL_Storage__.Format.IsAssigned())
        {
          VideoFormat Format = __VCL_TMP_LOCAL_Storage__.Format.Get();
          this.Format = Format;
        }
        if((__VCL_TMP_LOCAL_Storage__ as System.IDisposable) != null)
        	{
        		((System.IDisposable)(__VCL_TMP_LOCAL_Storage__)).Dispose();
        
        	}
        
        }
      base.VCL_PopulateFromStorage();
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Description("Specifies if the video format will be selected automatically.")]
    [System.ComponentModel.DefaultValue(false)]
    public bool AutoSelect
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
      {
        bool __temp_result;
        // Any nonzero native integer reads as true; false is the fallback, matching the
        // DefaultValue above.
        if(__VCL_TMP_Storage__ != null) __temp_result = __VCL_TMP_Storage__.AutoSelect.Get();
        else if(Get_Own_Handle() != 0) __temp_result = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "AutoSelect") != 0;
        else __temp_result = false;
        return __temp_result;
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
      {
        // With neither a handle nor a store, the first assignment creates a store, so values set
        // on a detached instance wait there until VCL_PopulateFromStorage.
        if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null)) __VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        if(__VCL_TMP_Storage__ != null) __VCL_TMP_Storage__.AutoSelect.Set(value);
        else Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "AutoSelect", value ? 1 : 0);
      }
    }
    
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.DefaultValue(VideoFormat.RGBA)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Description("Specifies if the desired video format.")]
    [System.ComponentModel.Browsable(true)]
    public VideoFormat Format
    {
      get
      {
        VideoFormat __temp_result;
        // The native integer is cast straight to VideoFormat without a range check; RGBA is the
        // fallback, matching the DefaultValue.
        if(__VCL_TMP_Storage__ != null) __temp_result = __VCL_TMP_Storage__.Format.Get();
        else if(Get_Own_Handle() != 0) __temp_result = (VideoFormat)Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Format");
        else __temp_result = VideoFormat.RGBA;
        return __temp_result;
      }
      set
      {
        if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null)) __VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        if(__VCL_TMP_Storage__ != null) __VCL_TMP_Storage__.Format.Set(value);
        else Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Format", (int)value);
      }
    }
    
    /// <summary>
    /// Discards recorded values without writing them to the native object, then continues with the
    /// base cleanup.
    /// </summary>
    public override void VCL_DestroyIntStorge()
    {
      if(__VCL_TMP_Storage__ != null)
      {
        if((__VCL_TMP_Storage__ as System.IDisposable) != null)
        	((System.IDisposable)(__VCL_TMP_Storage__)).Dispose();
        
        __VCL_TMP_Storage__ = null;
      }
      base.VCL_DestroyIntStorge();
    }
    
    public VideoFormatSettings(int handle) : base(handle)
    {
    }
    
    /// <summary>
    /// need_destroy_handle turns true on every path that finishes the body. The finally disposes
    /// the base only when an exception escaped earlier, so a half-built instance releases base
    /// resources before the exception propagates.
    /// </summary>
    public VideoFormatSettings(Vcl.IVclContainer container, int handle, VideoFormatSettings other) : base(container, handle, other)
    {
      bool need_destroy_handle = false;
      try
      {
        // The store is created before the copying, so the assignments below fill it when the
        // container keeps storage.
        if(container.Get_Has_Storage()) this.__VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        if(other == null)
        {
          need_destroy_handle = true;
          return ;
        }
        // A source holding a store has only its assigned slots copied; its native side is not
        // read.
        if(other.__VCL_TMP_Storage__ != null)
        {
          if(other.__VCL_TMP_Storage__.AutoSelect.IsAssigned())
          {
            bool AutoSelect = other.__VCL_TMP_Storage__.AutoSelect.Get();
            this.AutoSelect = AutoSelect;
          }
          
          if(other.__VCL_TMP_Storage__.Format.IsAssigned())
          {
            VideoFormat Format = other.__VCL_TMP_Storage__.Format.Get();
            this.Format = Format;
          }
          
          need_destroy_handle = true;
          return ;
        }
        // Reached only when the source has no store field. A source without an own handle that
        // also reports no storage yields nothing, so this instance keeps its defaults.
        if(!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
        {
          need_destroy_handle = true;
          return ;
        }
        // AutoSelect is copied before Format, each read from the source's native side and written
        // to this instance's store or handle.
        this.AutoSelect = other.AutoSelect;
        this.Format = other.Format;
        need_destroy_handle = true;
      }
      finally
      {
      	if(!need_destroy_handle) base.Dispose(true);
      }
    }
    
    /// <summary>
    /// Creates a store only when the container keeps storage.
    /// </summary>
    public VideoFormatSettings(Vcl.IVclContainer container, int handle) : base(container, handle)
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
    /// Performs the same copying as the handle-based copy constructor, with the base attached by
    /// property name.
    /// </summary>
    public VideoFormatSettings(Vcl.IVclContainer container, string property_name, VideoFormatSettings other) : base(container, property_name, other)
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
          if(other.__VCL_TMP_Storage__.AutoSelect.IsAssigned())
          {
            bool AutoSelect = other.__VCL_TMP_Storage__.AutoSelect.Get();
            this.AutoSelect = AutoSelect;
          }
          
          if(other.__VCL_TMP_Storage__.Format.IsAssigned())
          {
            VideoFormat Format = other.__VCL_TMP_Storage__.Format.Get();
            this.Format = Format;
          }
          
          need_destroy_handle = true;
          return ;
        }
        if(!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
        {
          need_destroy_handle = true;
          return ;
        }
        this.AutoSelect = other.AutoSelect;
        this.Format = other.Format;
        need_destroy_handle = true;
      }
      finally
      {
      	if(!need_destroy_handle) base.Dispose(true);
      }
    }
    
    public VideoFormatSettings(Vcl.IVclContainer container, string property_name) : base(container, property_name)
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
    
    public VideoFormatSettings(Vcl.IVclContainer container) : base(container)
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
    /// Starts with a store unconditionally, so both settings can be made before any handle exists.
    /// </summary>
    public VideoFormatSettings()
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
    /// Skips an instance already marked disposed; the store is disposed if supported but the field
    /// is not cleared.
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
        // The finally guarantees the base cleanup even when releasing the store throws.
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
    /// Each slot records whether it was assigned, which the populate and copy paths rely on to
    /// transfer only explicitly set values.
    /// </summary>
    class __VCL_TMP_STORAGE__
    {
      public Vcl.VclTmpStorage<bool> AutoSelect;
      public Vcl.VclTmpStorage<VideoFormat> Format;
    }
    
  }
}
