/*
 * AVIPlayerSegment holds three playback settings for a video segment: start frame, stop frame and
 * an enabled flag. Each value lives either in a private temporary storage object or in a native
 * property read and written through Vcl.Native.Access by name. Every property checks storage
 * first, then the native object when Get_Own_Handle is nonzero, and otherwise falls back to its
 * default. VCL_PopulateStorage snapshots native values into storage, VCL_PopulateFromStorage
 * pushes assigned stored values back and drops the storage, and VCL_DestroyIntStorge discards it.
 * The constructors create storage when the container reports having storage, then optionally copy
 * values from another instance.
 */
namespace Ixvotix
{
namespace VideoLab
{
 [System.ComponentModel.ToolboxItem(false)]
 [System.ComponentModel.Description(@"Segment of the Video file to be played parameters class.")]
 public class AVIPlayerSegment : Vcl.VclProperty
 {
  /// <summary>
  /// Buffers property values while they cannot go to the native object. When it is non-null it
  /// takes precedence over the native value in every getter and setter. When it is null, reads and
  /// writes go to the native object or to defaults.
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
   // Storage is built only when none exists, so a second call keeps the first snapshot. With a
   // zero handle the new storage starts with no slot assigned, because there is no native value to
   // read.
   if (__VCL_TMP_Storage__ == null)
   {
    __T_VCL_TMP_STORAGE__ tmp = new __T_VCL_TMP_STORAGE__();
    if (Get_Own_Handle() != 0)
    {
     tmp.StartFrame.Set(StartFrame);
     tmp.StopFrame.Set(StopFrame);
     tmp.Enabled.Set(Enabled);
    }
    __VCL_TMP_Storage__ = tmp;
   }
   base.VCL_PopulateStorage(InvalidateHandle);
  }
  public override void VCL_PopulateFromStorage()
  {
   // Nothing happens unless both a handle and storage exist. The field is cleared before the
   // setters run because each setter writes to storage whenever it is non-null; without clearing,
   // the values would land back in storage.
   if ((Get_Own_Handle() != 0) && (__VCL_TMP_Storage__ != null))
   {
    __T_VCL_TMP_STORAGE__ tmp = __VCL_TMP_Storage__;
    __VCL_TMP_Storage__ = null;
    // Only assigned slots are pushed, so a StopFrame that was never set leaves the native value
    // unchanged.
    if (tmp.StartFrame.IsAssigned())
    {
     StartFrame = tmp.StartFrame.Get();
    }
    if (tmp.StopFrame.IsAssigned())
    {
     StopFrame = tmp.StopFrame.Get();
    }
    if (tmp.Enabled.IsAssigned())
    {
     Enabled = tmp.Enabled.Get();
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
  [System.ComponentModel.DefaultValue(0)]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description(@"Starting frame for the segment to be played.")]
  public int StartFrame
  {
   get
   {
    // Lookup order is storage, then the native integer property, then 0 when the handle is zero.
    if (__VCL_TMP_Storage__ != null)
    {
     return __VCL_TMP_Storage__.StartFrame.Get();
    }
    else
    {
     if (Get_Own_Handle() != 0)
     {
      int propertyValue = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "StartFrame");
      return propertyValue;
     }
     else
     {
      return 0;
     }
    }
   }
   set
   {
    // With no handle and no storage, storage is created first so the value is kept. For example,
    // setting StartFrame to 25 on an unattached segment stores 25, and the getter then returns 25
    // instead of 0.
    if ((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
    {
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }
    if (__VCL_TMP_Storage__ != null)
    {
     __VCL_TMP_Storage__.StartFrame.Set(value);
    }
    else
    {
     Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "StartFrame", value);
    }
   }
  }
  [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
  [System.ComponentModel.DefaultValue(100)]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description(@"Ending frame for the segment to be played.")]
  public int StopFrame
  {
   get
   {
    if (__VCL_TMP_Storage__ != null)
    {
     return __VCL_TMP_Storage__.StopFrame.Get();
    }
    else
    {
     if (Get_Own_Handle() != 0)
     {
      int propertyValue = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "StopFrame");
      return propertyValue;
     }
     else
     {
      // With neither storage nor a handle, the segment reads as frames 0 to 100, matching the
      // DefaultValue attributes.
      return 100;
     }
    }
   }
   set
   {
    if ((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
    {
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }
    if (__VCL_TMP_Storage__ != null)
    {
     __VCL_TMP_Storage__.StopFrame.Set(value);
    }
    else
    {
     Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "StopFrame", value);
    }
   }
  }
  [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
  [System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
  [System.ComponentModel.DefaultValue(false)]
  [System.ComponentModel.Browsable(true)]
  [System.ComponentModel.Description(@"Enables/Disables the segment to be played.")]
  public bool Enabled
  {
   [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
   get
   {
    if (__VCL_TMP_Storage__ != null)
    {
     return __VCL_TMP_Storage__.Enabled.Get();
    }
    else
    {
     if (Get_Own_Handle() != 0)
     {
      // The native side keeps the flag as an integer, and any nonzero value, such as 5, reads as
      // true; the setter writes 1 or 0.
      int propertyValue = Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Enabled");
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
      return false;
     }
    }
   }
   [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
   set
   {
    if ((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
    {
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }
    if (__VCL_TMP_Storage__ != null)
    {
     __VCL_TMP_Storage__.Enabled.Set(value);
    }
    else
    {
     Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Enabled", value ? 1 : 0);
    }
   }
      
  }
  public override void VCL_DestroyIntStorge()
  {
   // Drops buffered values without pushing them to the native object, unlike
   // VCL_PopulateFromStorage. Afterwards the properties read native values or defaults.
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
  /// <summary>
  /// Creates no storage, so property access goes to the native object or to the defaults.
  /// </summary>
  public AVIPlayerSegment(int handle)
   : base(handle)
  {
  }
  public AVIPlayerSegment(Vcl.IVclContainer container, int handle, AVIPlayerSegment other)
   : base(container, handle, other)
  {
   bool constructed = false;
   try
   {
    // Storage is created before copying, so when the container buffers, the copied values go into
    // this storage rather than to the native object.
    if (container.Get_Has_Storage())
    {
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    }
    if ((object)(other) != null)
    {
     // From a buffered source, only assigned slots are copied, so slots never set on the source
     // stay unset here. Otherwise the values are read through the source's properties, which
     // return native values.
     if (other.__VCL_TMP_Storage__ != null)
     {
      if (other.__VCL_TMP_Storage__.StartFrame.IsAssigned())
      {
       StartFrame = other.__VCL_TMP_Storage__.StartFrame.Get();
      }
      if (other.__VCL_TMP_Storage__.StopFrame.IsAssigned())
      {
       StopFrame = other.__VCL_TMP_Storage__.StopFrame.Get();
      }
      if (other.__VCL_TMP_Storage__.Enabled.IsAssigned())
      {
       Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
      }
     }
     else if (other.Get_Has_Storage() || (other.Get_Own_Handle() != 0))
     {
      StartFrame = other.StartFrame;
      StopFrame = other.StopFrame;
      Enabled = other.Enabled;
     }
    }
    constructed = true;
   }
   finally
   {
    // If any step above throws, constructed stays false and base.Dispose(true) runs on the partly
    // built object before the exception leaves the constructor.
    if (! constructed)
    {
     base.Dispose(true);
    }
   }
  }
  public AVIPlayerSegment(Vcl.IVclContainer container, int handle)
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
  public AVIPlayerSegment(Vcl.IVclContainer container, string property_name, AVIPlayerSegment other)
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
      if (other.__VCL_TMP_Storage__.StartFrame.IsAssigned())
      {
       StartFrame = other.__VCL_TMP_Storage__.StartFrame.Get();
      }
      if (other.__VCL_TMP_Storage__.StopFrame.IsAssigned())
      {
       StopFrame = other.__VCL_TMP_Storage__.StopFrame.Get();
      }
      if (other.__VCL_TMP_Storage__.Enabled.IsAssigned())
      {
       Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
      }
     }
     else if (other.Get_Has_Storage() || (other.Get_Own_Handle() != 0))
     {
      StartFrame = other.StartFrame;
      StopFrame = other.StopFrame;
      Enabled = other.Enabled;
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
  public AVIPlayerSegment(Vcl.IVclContainer container, string property_name)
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
  public AVIPlayerSegment(Vcl.IVclContainer container)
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
  public AVIPlayerSegment()
  {
   bool constructed = false;
   try
   {
    // With no container to ask, storage is always created, so values set before a handle exists
    // are buffered.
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
  
  /// <summary>
  /// Holds one slot per property, and the code copies or pushes a slot only when IsAssigned reports
  /// it set.
  /// </summary>
  class __T_VCL_TMP_STORAGE__
  {
   public Vcl.VclTmpStorage<int> StartFrame;
   public Vcl.VclTmpStorage<int> StopFrame;
   public Vcl.VclTmpStorage<bool> Enabled;
  }
  
  protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool ADispose)
  {
   // Storage cleanup runs inside try, so base.Dispose(true) still runs if it throws. When ADispose
   // is false, only base.Dispose(false) runs and storage is left alone.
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
   // Returns at once when m_IsDisposed is set, so storage is not touched again after disposal.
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
