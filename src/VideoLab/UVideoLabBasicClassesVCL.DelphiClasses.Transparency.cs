/*
 * Holds three image transparency settings, a color, a source-pixel position and an alpha-channel
 * flag, either in a private side store or on the native object behind the VCL handle. Each getter
 * consults the store, then the handle, then a fixed default. Each setter writes to the store when
 * one exists, or creates one when there is no own handle, and otherwise writes natively.
 * VCL_PopulateStorage snapshots all three native values into a new store. VCL_PopulateFromStorage
 * detaches the store and writes its assigned values back through the setters. Copy constructors
 * transfer settings from another instance, and Dispose releases the store before the base.
 */
namespace Ixvotix.VideoLab
{
  [System.ComponentModel.ToolboxItem(false)]
  [System.ComponentModel.Description("Image transparency settings class.")]
  public class Transparency : Vcl.VclProperty
  {
    /// <summary>
    /// Non-null means all three properties are read and written here rather than through the native
    /// handle.
    /// </summary>
    __VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
    
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Get_Has_Storage()
    {
      // Reports only whether a store object exists, not whether any of its three slots holds a
      // value.
      bool __temp_result = (__VCL_TMP_Storage__ != null ? 1 : 0) != 0;
      return __temp_result;
    }
    
    public override void VCL_PopulateStorage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
    {
      // An existing store is left untouched, so a second call does not replace recorded values
      // with native ones.
      if(__VCL_TMP_Storage__ == null)
      {
        __VCL_TMP_STORAGE__ __VCL_TMP_LOCAL_Storage__ = new __VCL_TMP_STORAGE__();
        // All three values are read while the field is still null, so each getter goes to the
        // native object. Assigning the field first would make the getters read from the empty new
        // store. Without an own handle the store starts with every slot unassigned.
        if(Get_Own_Handle() != 0)
        {
          System.Drawing.Color TransparentColor = this.TransparentColor;
          __VCL_TMP_LOCAL_Storage__.TransparentColor.Set(TransparentColor);
          TransparentSource TransparentSource = this.TransparentSource;
          __VCL_TMP_LOCAL_Storage__.TransparentSource.Set(TransparentSource);
          bool UseWithAlphaChannel = this.UseWithAlphaChannel;
          __VCL_TMP_LOCAL_Storage__.UseWithAlphaChannel.Set(UseWithAlphaChannel);
        }
        __VCL_TMP_Storage__ = __VCL_TMP_LOCAL_Storage__;
      }
      // The base step runs whether or not a store was created here.
      base.VCL_PopulateStorage(InvalidateHandle);
    }
    
    public override void VCL_PopulateFromStorage()
    {
      // Without a native handle there is nowhere to write, so the store is kept for later; without
      // a store there is nothing to push.
      if(Get_Own_Handle() != 0 && __VCL_TMP_Storage__ != null)
      {
        __VCL_TMP_STORAGE__ __VCL_TMP_LOCAL_Storage__ = __VCL_TMP_Storage__;
        // Clearing the field before the three assignments routes each setter to the native handle
        // instead of back into the store being emptied.
        __VCL_TMP_Storage__ = null;
        // Each slot is checked separately, so for example a store where only TransparentSource was
        // set changes just that native property and leaves color and alpha as they were.
        if(__VCL_TMP_LOCAL_Storage__.TransparentColor.IsAssigned())
        {
          System.Drawing.Color TransparentColor = __VCL_TMP_LOCAL_Storage__.TransparentColor.Get();
          this.TransparentColor = TransparentColor;
        }
        
        if(__VCL_TMP_LOCAL_Storage__.TransparentSource.IsAssigned())
        {
          TransparentSource TransparentSource = __VCL_TMP_LOCAL_Storage__.TransparentSource.Get();
          this.TransparentSource = TransparentSource;
        }
        
        if(__VCL_TMP_LOCAL_Storage__.UseWithAlphaChannel.IsAssigned())
        {
          bool UseWithAlphaChannel = __VCL_TMP_LOCAL_Storage__.UseWithAlphaChannel.Get();
          this.UseWithAlphaChannel = UseWithAlphaChannel;
        }
        
        // Disposal is attempted only when the store type implements IDisposable; the local
        // reference is the only one left after the field was cleared.
        if((__VCL_TMP_LOCAL_Storage__ as System.IDisposable) != null)
        	{
        		((System.IDisposable)(__VCL_TMP_LOCAL_Storage__)).Dispose();
        
        	}
        
        }
      base.VCL_PopulateFromStorage();
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [System.ComponentModel.Description("Specifies the custom image transparency color.")]
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    public System.Drawing.Color TransparentColor
    {
      get
      {
        System.Drawing.Color __temp_result;
        // The native side keeps the color as an integer, so GetFromColorVCL converts it back.
        // Black is returned when there is neither a store nor a handle, matching the DefaultValue
        // above.
        if(__VCL_TMP_Storage__ != null) __temp_result = __VCL_TMP_Storage__.TransparentColor.Get();
        else if(Get_Own_Handle() != 0) __temp_result = Vcl.Native.Access.GetFromColorVCL(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "TransparentColor"));
        else __temp_result = System.Drawing.Color.Black;
        return __temp_result;
      }
      set
      {
        // On an instance with no handle and no store, the first color assignment creates the store
        // that later ones reuse.
        if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null)) __VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        if(__VCL_TMP_Storage__ != null) __VCL_TMP_Storage__.TransparentColor.Set(value);
        else
        {
          // The color is converted to the native integer form before being written, mirroring the
          // conversion in the getter.
          int value_vcl = Vcl.Native.Access.GetVCLColor(value);
          Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "TransparentColor", value_vcl);
        }
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Specifies the location of the pixel for the transparent color.")]
    [System.ComponentModel.DefaultValue(TransparentSource.Bottom_Left)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public VideoLab.TransparentSource TransparentSource
    {
      get
      {
        TransparentSource __temp_result;
        // The native integer is cast straight to the enum with no range check, so a value outside
        // the named members comes back as an unnamed enum value. Bottom_Left is the fallback,
        // matching the DefaultValue.
        if(__VCL_TMP_Storage__ != null) __temp_result = __VCL_TMP_Storage__.TransparentSource.Get();
        else if(Get_Own_Handle() != 0) __temp_result = (TransparentSource)Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "TransparentSource");
        else __temp_result = TransparentSource.Bottom_Left;
        return __temp_result;
      }
      set
      {
        if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null)) __VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        if(__VCL_TMP_Storage__ != null) __VCL_TMP_Storage__.TransparentSource.Set(value);
        else Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "TransparentSource", (int)value);
      }
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Specifies if the Alpha channel will be used for the transparency.")]
    [System.ComponentModel.DefaultValue(true)]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public bool UseWithAlphaChannel
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
      {
        bool __temp_result;
        // Any nonzero native integer is true. The fallback here is true, not false, matching this
        // property's DefaultValue(true).
        if(__VCL_TMP_Storage__ != null) __temp_result = __VCL_TMP_Storage__.UseWithAlphaChannel.Get();
        else if(Get_Own_Handle() != 0) __temp_result = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "UseWithAlphaChannel") != 0;
        else __temp_result = true;
        return __temp_result;
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
      {
        if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null)) __VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        if(__VCL_TMP_Storage__ != null) __VCL_TMP_Storage__.UseWithAlphaChannel.Set(value);
        else Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "UseWithAlphaChannel", value ? 1 : 0);
      }
    }
    
    /// <summary>
    /// Throws away the recorded settings without sending them to the native object, then lets the
    /// base release its own storage.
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
    
    public Transparency(int handle) : base(handle)
    {
    }
    
    /// <summary>
    /// need_destroy_handle is set true on every path that reaches the end of the body. The finally
    /// calls base.Dispose(true) only when an exception escaped first, so a partly built instance
    /// gives up its base resources before the exception propagates.
    /// </summary>
    public Transparency(Vcl.IVclContainer container, int handle, Transparency other) : base(container, handle, other)
    {
      bool need_destroy_handle = false;
      try
      {
        // The store must exist before the copy assignments below, so they land in it when the
        // container keeps storage instead of going to the handle.
        if(container.Get_Has_Storage()) this.__VCL_TMP_Storage__ = new __VCL_TMP_STORAGE__();
        // A null source leaves this instance with its own defaults.
        if(other == null)
        {
          need_destroy_handle = true;
          return ;
        }
        // A source holding values in a store has only its assigned slots copied, one by one.
        // Unassigned slots are skipped, so this instance keeps its own value for them.
        if(other.__VCL_TMP_Storage__ != null)
        {
          if(other.__VCL_TMP_Storage__.TransparentColor.IsAssigned())
          {
            System.Drawing.Color TransparentColor = other.__VCL_TMP_Storage__.TransparentColor.Get();
            this.TransparentColor = TransparentColor;
          }
          
          if(other.__VCL_TMP_Storage__.TransparentSource.IsAssigned())
          {
            TransparentSource TransparentSource = other.__VCL_TMP_Storage__.TransparentSource.Get();
            this.TransparentSource = TransparentSource;
          }
          
          if(other.__VCL_TMP_Storage__.UseWithAlphaChannel.IsAssigned())
          {
            bool UseWithAlphaChannel = other.__VCL_TMP_Storage__.UseWithAlphaChannel.Get();
            this.UseWithAlphaChannel = UseWithAlphaChannel;
          }
          
          need_destroy_handle = true;
          return ;
        }
        // Reached only when the source's store field is null. A source with no own handle that
        // also reports no storage has nothing readable, so copying stops.
        if(!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
        {
          need_destroy_handle = true;
          return ;
        }
        // The source's getters read its native values, and this instance's setters send them to
        // its store or handle, in the order color, source, alpha.
        System.Drawing.Color __temp_assign_1 = other.TransparentColor;
        this.TransparentColor = __temp_assign_1;
        this.TransparentSource = other.TransparentSource;
        this.UseWithAlphaChannel = other.UseWithAlphaChannel;
        need_destroy_handle = true;
      }
      finally
      {
      	if(!need_destroy_handle) base.Dispose(true);
      }
    }
    
    /// <summary>
    /// A store is created only when the container keeps storage; otherwise the properties go
    /// straight to the native handle.
    /// </summary>
    public Transparency(Vcl.IVclContainer container, int handle) : base(container, handle)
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
    /// Performs the same copying steps as the handle-based copy constructor, with the base attached
    /// through a property name instead of a handle.
    /// </summary>
    public Transparency(Vcl.IVclContainer container, string property_name, Transparency other) : base(container, property_name, other)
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
          if(other.__VCL_TMP_Storage__.TransparentColor.IsAssigned())
          {
            System.Drawing.Color TransparentColor = other.__VCL_TMP_Storage__.TransparentColor.Get();
            this.TransparentColor = TransparentColor;
          }
          
          if(other.__VCL_TMP_Storage__.TransparentSource.IsAssigned())
          {
            TransparentSource TransparentSource = other.__VCL_TMP_Storage__.TransparentSource.Get();
            this.TransparentSource = TransparentSource;
          }
          
          if(other.__VCL_TMP_Storage__.UseWithAlphaChannel.IsAssigned())
          {
            bool UseWithAlphaChannel = other.__VCL_TMP_Storage__.UseWithAlphaChannel.Get();
            this.UseWithAlphaChannel = UseWithAlphaChannel;
          }
          
          need_destroy_handle = true;
          return ;
        }
        if(!other.Get_Has_Storage() && other.Get_Own_Handle() == 0)
        {
          need_destroy_handle = true;
          return ;
        }
        System.Drawing.Color __temp_assign_2 = other.TransparentColor;
        this.TransparentColor = __temp_assign_2;
        this.TransparentSource = other.TransparentSource;
        this.UseWithAlphaChannel = other.UseWithAlphaChannel;
        need_destroy_handle = true;
      }
      finally
      {
      	if(!need_destroy_handle) base.Dispose(true);
      }
    }
    
    public Transparency(Vcl.IVclContainer container, string property_name) : base(container, property_name)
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
    
    public Transparency(Vcl.IVclContainer container) : base(container)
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
    /// Starts with a store unconditionally, so settings can be made before any handle exists.
    /// </summary>
    public Transparency()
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
    /// Returns early on an instance already marked disposed; otherwise it disposes the store if the
    /// store supports it, without clearing the field.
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
      // The finally makes the base cleanup run even if releasing the store throws; the
      // non-disposing path goes straight to the base.
      if(disposing)
      {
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
    /// One slot per property, each remembering whether it was assigned, so populate and copy
    /// transfer only values that were actually set.
    /// </summary>
    class __VCL_TMP_STORAGE__
    {
      public Vcl.VclTmpStorage<System.Drawing.Color> TransparentColor;
      public Vcl.VclTmpStorage<TransparentSource> TransparentSource;
      public Vcl.VclTmpStorage<bool> UseWithAlphaChannel;
    }
    
  }
}
