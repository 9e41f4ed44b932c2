/*
 * OptionalVideoSize adds one Boolean setting, Current, on top of VideoSize. Its value lives either
 * in a private temporary storage object or in the native integer property "Current". Reads and
 * writes prefer storage, then the native object when Get_Own_Handle is nonzero, and otherwise use
 * the default true. The storage overrides snapshot, push back or discard the buffered flag and
 * then always call the base versions, so the inherited size settings get the same treatment.
 * Constructors create storage when the container has storage and can copy the flag from another
 * instance.
 */
namespace Ixvotix
{
namespace VideoLab
{
 [System.ComponentModel.Description(@"Optional image size properties class.")]
 [System.ComponentModel.ToolboxItem(false)]
 public class OptionalVideoSize : VideoSize
 {
  /// <summary>
  /// When non-null it overrides the native value in both the getter and the setter of Current.
  /// </summary>
  private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
  
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
  public override bool Get_Has_Storage()
  {
   int hasStorage;
   if (__VCL_TMP_Storage__ != null)
   {
    hasStorage = 1;
   }
   else
   {
    hasStorage = 0;
   }
   bool result = (hasStorage != 0);
   return result;
   
  }
  public override void VCL_PopulateStorage([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool InvalidateHandle)
  {
   // Storage is built only once. With a zero handle the Current slot stays unassigned, because
   // there is no native value to snapshot.
   if (__VCL_TMP_Storage__ == null)
   {
    __T_VCL_TMP_STORAGE__ tmp = new __T_VCL_TMP_STORAGE__();
    if (Get_Own_Handle() != 0)
    {
     tmp.Current.Set(Current);
    }
    __VCL_TMP_Storage__ = tmp;
   }
   base.VCL_PopulateStorage(InvalidateHandle);
  }
  public override void VCL_PopulateFromStorage()
  {
   // The field is cleared before the setter runs so that the value goes to the native object
   // instead of back into storage. An unassigned slot leaves the native flag untouched.
   if ((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
   {
    __T_VCL_TMP_STORAGE__ tmp = __VCL_TMP_Storage__;
    __VCL_TMP_Storage__ = null;
    if (tmp.Current.IsAssigned())
    {
     Current = tmp.Current.Get();
    }
    System.IDisposable disposable = tmp as System.IDisposable;
    if(disposable != null)
    {
     disposable.Dispose();
    }
   }
   base.VCL_PopulateFromStorage();
  }
  [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
  [System.ComponentModel.DefaultValue(true)]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description(@"Use the current device settings.")]
  public bool Current
  {
   [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
   get
   {
    // Lookup order is storage, then the native integer, where any nonzero value reads as true,
    // then true when there is no handle.
    if (__VCL_TMP_Storage__ != null)
    {
     return __VCL_TMP_Storage__.Current.Get();
    }
    else
    {
     if (Get_Own_Handle() != 0)
     {
      int propertyValue = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Current");
      int flag;
      if (propertyValue != 0)
      {
       flag = 1;
      }
      else
      {
       flag = 0;
      }
      return (flag != 0);
     }
     else
     {
      return true;
     }
    }
   }
   [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
   set
   {
    // An unattached instance creates storage on first write, so setting Current to false is kept
    // and later reads return false instead of the default true.
    if ((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
    {
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }
    if (__VCL_TMP_Storage__ != null)
    {
     __VCL_TMP_Storage__.Current.Set(value);
    }
    else
    {
     // Reached only with no storage and a nonzero handle, and it writes 1 or 0.
     Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Current", value ? 1 : 0);
    }
   }
      
  }
  public override void VCL_DestroyIntStorge()
  {
   // Discards the buffered flag without sending it to the native object.
   if (__VCL_TMP_Storage__ != null)
   {
    System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
    if(disposable != null)
    {
     disposable.Dispose();
    }
    __VCL_TMP_Storage__ = null;
   }
   base.VCL_DestroyIntStorge();
  }
  public OptionalVideoSize(int handle)
   : base(handle)
  {
  }
  public OptionalVideoSize(Vcl.IVclContainer container, int handle, OptionalVideoSize other)
   : base(container, handle, other)
  {
   bool constructed = false;
   try
   {
    // Storage is created before copying so that, when the container buffers, the copied flag lands
    // in storage. From a buffered source the flag is copied only if assigned; otherwise it is read
    // through the source's Current property.
    if (container.Get_Has_Storage())
    {
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }
    if ((object)(other) != null)
    {
     if (other.__VCL_TMP_Storage__ != null)
     {
      if (other.__VCL_TMP_Storage__.Current.IsAssigned())
      {
       Current = other.__VCL_TMP_Storage__.Current.Get();
      }
     }
     else if (other.Get_Has_Storage() || (other.Get_Own_Handle() != 0))
     {
      Current = other.Current;
     }
    }
    constructed = true;
   }
   finally
   {
    // On an exception before constructed is set, base.Dispose(true) runs on the partly built
    // object.
    if (! constructed)
    {
     base.Dispose(true);
    }
   }
  }
  public OptionalVideoSize(Vcl.IVclContainer container, int handle)
   : base(container, handle)
  {
   bool constructed = false;
   try
   {
    if (container.Get_Has_Storage())
    {
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }
    constructed = true;
   }
   finally
   {
    if (! constructed)
    {
     base.Dispose(true);
    }
   }
  }
  public OptionalVideoSize(Vcl.IVclContainer container, string property_name, OptionalVideoSize other)
   : base(container, property_name, other)
  {
   bool constructed = false;
   try
   {
    if (container.Get_Has_Storage())
    {
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }
    if ((object)(other) != null)
    {
     if (other.__VCL_TMP_Storage__ != null)
     {
      if (other.__VCL_TMP_Storage__.Current.IsAssigned())
      {
       Current = other.__VCL_TMP_Storage__.Current.Get();
      }
     }
     else if (other.Get_Has_Storage() || (other.Get_Own_Handle() != 0))
     {
      Current = other.Current;
     }
    }
    constructed = true;
   }
   finally
   {
    if (! constructed)
    {
     base.Dispose(true);
    }
   }
  }
  public OptionalVideoSize(Vcl.IVclContainer container, string property_name)
   : base(container, property_name)
  {
   bool constructed = false;
   try
   {
    if (container.Get_Has_Storage())
    {
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }
    constructed = true;
   }
   finally
   {
    if (! constructed)
    {
     base.Dispose(true);
    }
   }
  }
  public OptionalVideoSize(Vcl.IVclContainer container)
   : base(container)
  {
   bool constructed = false;
   try
   {
    if (container.Get_Has_Storage())
    {
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }
    constructed = true;
   }
   finally
   {
    if (! constructed)
    {
     base.Dispose(true);
    }
   }
  }
  public OptionalVideoSize()
  {
   bool constructed = false;
   try
   {
    // Always buffers, since there is neither a container nor a handle to consult.
    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    constructed = true;
   }
   finally
   {
    if (! constructed)
    {
     base.Dispose(true);
    }
   }
  }
  
  class __T_VCL_TMP_STORAGE__
  {
   public Vcl.VclTmpStorage<bool> Current;
  }
  
  protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool ADispose)
  {
   // base.Dispose(true) sits in finally so it runs even if storage cleanup throws.
   if (ADispose)
   {
    try
    {
     DisposeStorage();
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
  void DisposeStorage()
  {
   // Skips cleanup once m_IsDisposed is set.
   if (m_IsDisposed)
   return;
   if (__VCL_TMP_Storage__ != null)
   {
    System.IDisposable disposable = __VCL_TMP_Storage__ as System.IDisposable;
    if(disposable != null)
    {
     disposable.Dispose();
    }
   }
  }
 }
}
}
