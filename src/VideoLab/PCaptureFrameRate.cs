/*
 * Holds three capture frame-rate settings, Current, Rate and VariableRate. Each value lives either
 * in a native property reached through the handle or in a temporary storage object. Getters read
 * the storage first, then the native property, then a fixed default. Setters write to the storage
 * whenever it exists or the handle is 0, creating it in the latter case, and otherwise set the
 * native property. VCL_PopulateStorage copies native values into a new storage, and
 * VCL_PopulateFromStorage later writes back only the assigned entries once a handle exists, then
 * drops the storage.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using Vcl;
using Vcl.Native;
using Ixvotix.Design.VideoLabBasic;

namespace Ixvotix.VideoLab
{
	[Description("Capture frame rate settings class.")]
	[ToolboxItem(false)]
	public class CaptureFrameRate : VclProperty
	{
		#region VCLProperties

  /// <summary>
  /// Pending values; each entry tracks through IsAssigned whether it was set, so only values
  /// actually set are copied back to the native side or to another instance.
  /// </summary>
  class __T_VCL_TMP_STORAGE__
  {
   public VclTmpStorage<bool> Current;
   public VclTmpStorage<double> Rate;
   public VclTmpStorage<bool> VariableRate;
  }

  /// <summary>
  /// Non-null means storage mode: all three properties read and write here instead of through the
  /// handle.
  /// </summary>
  __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
  /// <summary>
  /// Checked on the source instance in the copy constructors, and on the container to decide
  /// whether a new instance starts with storage.
  /// </summary>
  [return: MarshalAs (UnmanagedType.U1)]
		public override bool Get_Has_Storage() { return ( __VCL_TMP_Storage__ != null ); }
		public override void VCL_PopulateStorage([MarshalAs (UnmanagedType.U1)] bool InvalidateHandle)
		{
   // An existing storage is kept as it is; with handle 0 the new storage has no assigned entries.
   if( __VCL_TMP_Storage__ == null )
   {
    __T_VCL_TMP_STORAGE__ _storage = new __T_VCL_TMP_STORAGE__();
    if( Get_Own_Handle() != 0 )
    {
	 // These reads go to the native side because the field is still null at this point.
	 _storage.Current.Set( Current );
	 _storage.Rate.Set( Rate );
	 _storage.VariableRate.Set( VariableRate );
    }

    // The storage is published only after the copy; assigning it first would make the getters read
    // back from the empty storage.
    __VCL_TMP_Storage__ = _storage;
   }

   base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
   // Nothing happens to these values while the handle is 0, so the stored values wait until a
   // handle exists.
   if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
   {
    __T_VCL_TMP_STORAGE__ _storage = __VCL_TMP_Storage__;
    // The field is cleared before the setters run; if storage were still set they would write back
    // into it instead of the native property.
    __VCL_TMP_Storage__ = null;
    if( _storage.Current.IsAssigned() )
     Current = _storage.Current.Get();

    if( _storage.Rate.IsAssigned() )
     Rate = _storage.Rate.Get();

    if( _storage.VariableRate.IsAssigned() )
     VariableRate = _storage.VariableRate.Get();

    if( _storage is System.IDisposable )
     ((System.IDisposable)_storage).Dispose();
   }

   base.VCL_PopulateFromStorage();
		}

		#endregion

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Use frame current rate.")]
		[Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) )]
		[DefaultValue(true)]
		[Browsable(true)]
		public bool Current 
		{
			[return: MarshalAs( UnmanagedType.U1 )]
			get
			{
				// Native integers map nonzero to true (1 gives true, 0 gives false), and with
				// neither storage nor handle the result is true, matching DefaultValue(true).
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Current.Get();
		   
				if( Get_Own_Handle() != 0 )
				{
					int _prop_value = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Current" );
					return ( _prop_value != 0 );
				}
				else
					return true;
			}
			
			[param: MarshalAs( UnmanagedType.U1 )]
			set
			{
				// Setting a value while the handle is 0 creates storage, so it is kept until a
				// handle exists; if storage is present, it takes the value even when a handle
				// exists.
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		   
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Current.Set( value ); 
					return;
				}
				// The bool crosses to the native side as 1 or 0.
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Current", (value ? 1 : 0) );
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Video frame rate to be used if Current is set to False.")]
		[Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) )]
		[Browsable(true)]
		public double Rate
		{
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Rate.Get();

				if( Get_Own_Handle() != 0 )
				{
					double _prop_value = Vcl.Native.Access.VCL_GetDoubleProperty( Get_VCL_Handle(), "Rate" );
					return _prop_value;
				}
				else
					return 0;
			}
			set
			{
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		   
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.Rate.Set( value ); 
					return;
				}
				// The value is passed through unchanged, with no range check here.
				Vcl.Native.Access.VCL_SetDoubleProperty( Get_VCL_Handle(), "Rate", value );
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Enable variable frame rate.")]
		[Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) )]
		[DefaultValue(false)]
		[Browsable(true)]
		public bool VariableRate
		{
			[return: MarshalAs( UnmanagedType.U1 )]
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.VariableRate.Get();
		   
				if( Get_Own_Handle() != 0 )
				{
					int _prop_value = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "VariableRate" );
					return ( _prop_value != 0 );
				}
				else
					return false;
			}
			
			[param: MarshalAs( UnmanagedType.U1 )]
			set
			{
				if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		   
				if( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.VariableRate.Set( value ); 
					return;
				}
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "VariableRate", (value ? 1 : 0) );
			}
		}
		
		public override void VCL_DestroyIntStorge()
		{
   // The storage is disposed if it implements IDisposable and then cleared, so later reads and
   // writes go through the handle.
   if (__VCL_TMP_Storage__ != null)
   {
    if (__VCL_TMP_Storage__ is System.IDisposable)
     ((System.IDisposable)__VCL_TMP_Storage__).Dispose();
    __VCL_TMP_Storage__ = null;
   }

   base.VCL_DestroyIntStorge();
		}

		
		#region Constructor & Destructor
  /// <summary>
  /// No storage is created, so every property goes straight to the native side from the start.
  /// </summary>
  public CaptureFrameRate(int handle) : base(handle)
  {
  }

  public CaptureFrameRate(IVclContainer container, int handle, CaptureFrameRate other) : base(container, handle, other)
		{
   bool InitFailed = true;
   try
   {
	// Storage mode is decided from the container first, so the values copied below land in storage
	// or on the native side to match.
	if( container.Get_Has_Storage() )
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

    if( other == null )
    {
	 InitFailed = false;
	 return;
    }

    // From a source in storage mode only the assigned entries are copied; if only Rate was set
    // there, Current and VariableRate keep this instance's defaults.
    if( other.__VCL_TMP_Storage__ != null )
    {
	 if( other.__VCL_TMP_Storage__.Current.IsAssigned() )
		Current = other.__VCL_TMP_Storage__.Current.Get();

	 if( other.__VCL_TMP_Storage__.Rate.IsAssigned() )
		Rate = other.__VCL_TMP_Storage__.Rate.Get();

	 if( other.__VCL_TMP_Storage__.VariableRate.IsAssigned() )
		VariableRate = other.__VCL_TMP_Storage__.VariableRate.Get();

     InitFailed = false;
     return;
    }

    // A source with neither storage nor handle holds only defaults, so nothing is copied.
    if(( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
    {
     InitFailed = false;
     return;
    }
 	
	// Otherwise the source's getters read its native values.
	Current = other.Current;
	Rate = other.Rate;
	VariableRate = other.VariableRate;

	InitFailed = false;
   }

   finally
   {
	if( InitFailed )
	 base.Dispose( true );
   }
		}

  public CaptureFrameRate(IVclContainer container, int handle) : base(container, handle)
		{
   bool InitFailed = true;
   try
   {
    // Without container storage the instance works through its handle immediately.
    if( !container.Get_Has_Storage() )
    {
	 InitFailed = false;
	 return;
    }
    
    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    
    InitFailed = false;
   }

   finally
   {
	if( InitFailed )
	 base.Dispose( true );
   }
		}

  /// <summary>
  /// Same copy rules as the handle-based copy constructor; only the base call differs.
  /// </summary>
  public CaptureFrameRate(IVclContainer container, string property_name, CaptureFrameRate other) : base(container, property_name, other)
  {
   bool InitFailed = true;
   try
   {
    if( container.Get_Has_Storage() )
     __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

    if( other == null )
    {
     InitFailed = false;
     return;
    }

    if( other.__VCL_TMP_Storage__ != null )
    {
     if( other.__VCL_TMP_Storage__.Current.IsAssigned() )
      Current = other.__VCL_TMP_Storage__.Current.Get();

     if( other.__VCL_TMP_Storage__.Rate.IsAssigned() )
      Rate = other.__VCL_TMP_Storage__.Rate.Get();

     if( other.__VCL_TMP_Storage__.VariableRate.IsAssigned() )
      VariableRate = other.__VCL_TMP_Storage__.VariableRate.Get();

     InitFailed = false;
     return;
    }

    if(( !other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ))
    {
     InitFailed = false;
     return;
    }

    Current = other.Current;
    Rate = other.Rate;
    VariableRate = other.VariableRate;

    InitFailed = false;
   }

   finally
   {
    if( InitFailed )
     base.Dispose( true );
   }
  }
  
  public CaptureFrameRate(IVclContainer container, string property_name) : base(container, property_name)
  {
   bool InitFailed = true;
   try
   {
    if( !container.Get_Has_Storage() )
    {
     InitFailed = false;
     return;
    }

    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

    InitFailed = false;
   }

   finally
   {
    if( InitFailed )
     base.Dispose( true );
   }
  }
  
  public CaptureFrameRate(IVclContainer container) : base(container)
		{
   bool InitFailed = true;
   try
   {
    if( !container.Get_Has_Storage() )
    {
	 InitFailed = false;
	 return;
    }
    
    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    
    InitFailed = false;
   }

   finally
   {
	if( InitFailed )
	 base.Dispose( true );
   }
		}

  /// <summary>
  /// The parameterless form always starts in storage mode, since it has no container or handle to
  /// consult.
  /// </summary>
  public CaptureFrameRate()
		{
   bool InitFailed = true;
   try
   {
    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
    
    InitFailed = false;
   }

   finally
   {
	if( InitFailed )
	 base.Dispose( true );
   }
		}

		#endregion

  private void _Destroy()
  {
   if( m_IsDisposed )
	return;

   // Disposes the storage only if it implements IDisposable.
   if (__VCL_TMP_Storage__ != null)
   {
    if (__VCL_TMP_Storage__ is System.IDisposable)
     ((System.IDisposable)__VCL_TMP_Storage__).Dispose();
   }
  }

  protected override void Dispose([MarshalAs (UnmanagedType.U1)] bool disposing)
  {
   // Storage is released only when disposing is true, and the finally ensures base.Dispose(true)
   // runs even if that throws.
   if( disposing )
   {
	try
	{
	 _Destroy();
	}

	finally
	{
	 base.Dispose( true );
	}
   }
   else
	base.Dispose( false );
  }
	}
}
