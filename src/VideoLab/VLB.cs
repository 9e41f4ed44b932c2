/*
 * Wraps native VideoLab objects as .NET components, reaching each native property by name through
 * an integer handle: a logger base class, key-frame settings, a compression item and a collection
 * of those items. KeyFrames and VideoCompressionItem read and write native properties directly.
 * When no native handle exists, or when the container is caching, they keep values in a private
 * cache instead. VCL_PopulateStorage snapshots native values into that cache, and
 * VCL_PopulateFromStorage writes the assigned ones back and drops it. Each VideoCompressionItem
 * owns a KeyFrames child bound to its "KeyFrames" property, rebuilds it on update or assignment,
 * and passes cache teardown and disposal on to it. Each constructor disposes the base object if
 * its own initialization throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

using Vcl;

using Ixvotix;
using Ixvotix.VideoLab;

namespace Ixvotix.VideoLab {
/// <summary>
/// Base abstract class for non DirectShow video logger components.
/// </summary>

[Description("Base abstract class for non DirectShow video logger components.")]
[System.ComponentModel.ToolboxItem( false )]
public class CommonLogger : Ixvotix.VideoLab.BaseCommonLogger
{

/// <summary>
/// Holds no cached values of its own, so tearing down storage is left entirely to the base class.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	base.VCL_DestroyIntStorge();

}

/// <summary>
/// Every constructor below calls this after its base constructor has run, so defaults are applied
/// on an already constructed base object.
/// </summary>
protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
{
	base._VCL_InitializeDefaults( FormInitSection, true );
}

public CommonLogger( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) : base( root, FormInitSection, false )
{
	bool __ConstructFlag = false;
	try
	{
		// Defaults are applied while m_InUpdate is raised by one, and it is lowered again
		// afterwards; the constructors taking only a flag or nothing leave the counter alone.
		++m_InUpdate;

		// The initializer's form-init flag comes from whether a root was supplied, not from
		// FormInitSection, which only reaches the base constructor; a null root gives false even
		// when FormInitSection is true.
		_VCL_InitializeDefaults( root != null ? true : false, true );


		--m_InUpdate;
		__ConstructFlag = true;
	}
	finally
	{
    // If initialization threw, the flag is still false, so the partly built base object is
    // disposed before the exception leaves the constructor.
    if( !__ConstructFlag )
			base.Dispose( true );
	}
}

public CommonLogger( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection, false )
{
	bool __ConstructFlag = false;
	try
	{
		++m_InUpdate;

		_VCL_InitializeDefaults( root != null ? true : false, false );


		--m_InUpdate;
		__ConstructFlag = true;
	}
	finally
	{
    if( !__ConstructFlag )
			base.Dispose( true );
	}
}

public CommonLogger( bool FormInitSection ) : base( FormInitSection )
{
	bool __ConstructFlag = false;
	try
	{

		_VCL_InitializeDefaults( FormInitSection, false );


		__ConstructFlag = true;
	}
	finally
	{
    if( !__ConstructFlag )
			base.Dispose( true );
	}
}

public CommonLogger( System.ComponentModel.IContainer container ) : base( container )
{
	bool __ConstructFlag = false;
	try
	{
		++m_InUpdate;

		// Here the form-init flag comes from whether a container was passed.
		_VCL_InitializeDefaults( container != null ? true : false, false );


		--m_InUpdate;
		__ConstructFlag = true;
	}
	finally
	{
    if( !__ConstructFlag )
			base.Dispose( true );
	}
}

public CommonLogger( System.ComponentModel.IComponent root ) : base( root )
{
	bool __ConstructFlag = false;
	try
	{
		++m_InUpdate;

		_VCL_InitializeDefaults( root != null ? true : false, false );


		--m_InUpdate;
		__ConstructFlag = true;
	}
	finally
	{
    if( !__ConstructFlag )
			base.Dispose( true );
	}
}

public CommonLogger( int __unnamed000 ) : base( 100 )
{
	bool __ConstructFlag = false;
	try
	{

		_VCL_InitializeDefaults( false, true );


		__ConstructFlag = true;
	}
	finally
	{
    if( !__ConstructFlag )
			base.Dispose( true );
	}
}

/// <summary>
/// Builds with no root or container, so the initializer always receives false for form
/// initialization.
/// </summary>
public CommonLogger() : base( 100 )
{
	bool __ConstructFlag = false;
	try
	{

		_VCL_InitializeDefaults( false, false );


		__ConstructFlag = true;
	}
	finally
	{
    if( !__ConstructFlag )
			base.Dispose( true );
	}
}

}
}

namespace Ixvotix.VideoLab {

/// <summary>
/// Key Video Frames settings class.
/// </summary>

[Description("Key Video Frames settings class.")]
[System.ComponentModel.ToolboxItem( false )]
public class KeyFrames : Vcl.VclProperty
{

	/// <summary>
	/// Holds values written while no native object can take them. Each field tracks whether it was
	/// assigned, and the copy and flush paths check that before writing a value on.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
  	public Vcl.VclTmpStorage<bool> Enabled;
  	public Vcl.VclTmpStorage<uint> Period;
	}
  
	/// <summary>
	/// Non-null means this object is caching: getters read from here first, and setters write here
	/// instead of calling the native object.
	/// </summary>
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	
/// <summary>
/// Reports the caching state; a child created with this object as its container asks this in its
/// constructor to decide whether it caches too.
/// </summary>
public override bool Get_Has_Storage()
{
	bool Result;

	Result = __VCL_TMP_Storage__ != null;

	return Result;
}

/// <summary>
/// Creates the cache once and, when a native handle exists, fills it with the current native
/// values, so later reads and writes stay in the cache; an existing cache is left as it is.
/// </summary>
public override void VCL_PopulateStorage( bool InvalidateHandle )
{
	if( __VCL_TMP_Storage__ == null )
	{
		KeyFrames.__T_VCL_TMP_STORAGE__ __TMP_Storage__ = new KeyFrames.__T_VCL_TMP_STORAGE__();
		// Without a handle there is nothing to read, so the cache starts with no field assigned.
		if( Get_Own_Handle() != 0 )
		{
			__TMP_Storage__.Enabled.Set( Enabled );
			__TMP_Storage__.Period.Set( Period );
		}

		__VCL_TMP_Storage__ = __TMP_Storage__;
	}
	base.VCL_PopulateStorage( InvalidateHandle );
}


/// <summary>
/// Writes back only when both a handle and a cache exist; otherwise it goes straight to the base.
/// </summary>
public override void VCL_PopulateFromStorage()
{
	if( Get_Own_Handle() != 0 )
	if( __VCL_TMP_Storage__ != null )
	{
		KeyFrames.__T_VCL_TMP_STORAGE__ __TMP_Storage__ = __VCL_TMP_Storage__;
		// The cache is detached before the setters run, because each setter writes to the cache
		// whenever one exists; left in place, the values would be copied back into it instead of
		// reaching the native object.
		__VCL_TMP_Storage__ = null;
		// Only assigned fields are written: if the cache holds Period = 500 and Enabled was never
		// set, the native Period becomes 500 and the native Enabled is untouched.
		if( __TMP_Storage__.Enabled.IsAssigned() ) Enabled = __TMP_Storage__.Enabled.Get();
		if( __TMP_Storage__.Period.IsAssigned() ) Period = __TMP_Storage__.Period.Get();
		System.IDisposable __Disposable__ = __TMP_Storage__ as System.IDisposable;
		if( __Disposable__ != null )
      __Disposable__.Dispose();
	}
	
	base.VCL_PopulateFromStorage();
}


/// <summary>
/// Enables/Disables the usage of Key Frames.
/// </summary>

[DefaultValue(false)]
[Description("Enables/Disables the usage of Key Frames.")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor),typeof(UITypeEditor))]
[Browsable(true)]
public bool Enabled
{
	get
	{
		bool Result;

		// Sources in order: cache, then the native integer property, then false. Any non-zero
		// native value reads as true, so 2 gives true.
		if( __VCL_TMP_Storage__ != null )
			Result = __VCL_TMP_Storage__.Enabled.Get();
		
		else if( Get_Own_Handle() != 0 )
			Result = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0 ? true : false;
		
		else
			Result = false;

		return Result;
	}
	
	set
	{
	  
		// With neither a handle nor a cache, the setter creates a cache so the value is kept.
		// Setting true on such an object makes the getter return true until a flush sends 1 to the
		// native object.
		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new KeyFrames.__T_VCL_TMP_STORAGE__();

		if( __VCL_TMP_Storage__ != null )
      		__VCL_TMP_Storage__.Enabled.Set( value );
    	else
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
	}
}

/// <summary>
/// Period between key frames.
/// </summary>

[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[DefaultValue(1000)]
[Description("Period between key frames.")]
[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor),typeof(UITypeEditor))]
[Browsable(true)]
public uint Period
{
	get
	{
		uint Result;

		// Same order as Enabled; with neither cache nor handle it returns 1000, matching the
		// DefaultValue attribute.
		if( __VCL_TMP_Storage__ != null )
			Result = __VCL_TMP_Storage__.Period.Get();
		
		else if( Get_Own_Handle() != 0 )
			Result = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Period" );
		
		else
			Result = (uint)1000;

		return Result;
	}
	
	set
	{
	  
		// Same rule as Enabled's setter; without a cache the value goes to the native object as an
		// unsigned cardinal.
		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new KeyFrames.__T_VCL_TMP_STORAGE__();

		if( __VCL_TMP_Storage__ != null )
      		__VCL_TMP_Storage__.Period.Set( value );
    	else
			Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Period", value );
	}
}

/// <summary>
/// Drops the cache without writing its values to the native object, so anything set but not flushed
/// is lost; afterwards getters use the handle or the default.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	if( __VCL_TMP_Storage__ != null )
  {
		System.IDisposable __Disposable__ = __VCL_TMP_Storage__ as System.IDisposable;
		if( __Disposable__ != null )
			__Disposable__.Dispose();
		__VCL_TMP_Storage__ = null;
  }

	base.VCL_DestroyIntStorge();

}


public KeyFrames( int handle ) : base( handle )
{
}

public KeyFrames( 
	Vcl.IVclContainer container,
	int handle,
	KeyFrames other
 ) : base( container, handle, other )
{
	bool __ConstructFlag = false;
	try
	{
  	// The new object caches only when its container caches, and this decides whether the copied
  	// values below land in the cache or in the native object.
  	if( container.Get_Has_Storage() )
    	__VCL_TMP_Storage__ = new KeyFrames.__T_VCL_TMP_STORAGE__(); 
  
  	if( other == null )
  	{
  		__ConstructFlag = true;
  		return;
  	}
  
  	// From a caching source only assigned fields are copied; unassigned ones keep this object's
  	// own value or default.
  	if( other.__VCL_TMP_Storage__ != null )
		{
  		  if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
  		  	Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
    	
  		  if( other.__VCL_TMP_Storage__.Period.IsAssigned() )
  		  	Period = other.__VCL_TMP_Storage__.Period.Get();

  		__ConstructFlag = true;
  		return;
  	}

  	// A source with neither a cache nor a native handle has nothing to read, so this object keeps
  	// its defaults.
  	if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
  	{
  		__ConstructFlag = true;
  		return;
  	}

	// Otherwise the source's getters read its native values, and this object's setters send them
	// to its cache or its native object.
	Enabled = other.Enabled;
  	Period = other.Period;

		__ConstructFlag = true;
	}
	finally
	{
    	if( !__ConstructFlag )
				base.Dispose( true );
	}

}

public KeyFrames( 
	Vcl.IVclContainer container,
	int handle
 ) : base( container, handle )
{
	bool __ConstructFlag = false;
	try
	{
  
  	// Caches only when the container does; otherwise every property goes straight to the native
  	// object through the handle.
  	if( !container.Get_Has_Storage() )
  	{
  		__ConstructFlag = true;
  		return;
  	}
  
  	__VCL_TMP_Storage__ = new KeyFrames.__T_VCL_TMP_STORAGE__(); 
		__ConstructFlag = true;
	}
	finally
	{
    	if( !__ConstructFlag )
				base.Dispose( true );
	}

}

public KeyFrames( 
	Vcl.IVclContainer container,
	string property_name,
	KeyFrames other
 ) : base( container, property_name, other )
{
	bool __ConstructFlag = false;
	try
	{
  	if( container.Get_Has_Storage() )
    	__VCL_TMP_Storage__ = new KeyFrames.__T_VCL_TMP_STORAGE__(); 
  
  	if( other == null )
  	{
  		__ConstructFlag = true;
  		return;
  	}
  
  	if( other.__VCL_TMP_Storage__ != null )
		{
  		  if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
  		  	Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
    	
  		  if( other.__VCL_TMP_Storage__.Period.IsAssigned() )
  		  	Period = other.__VCL_TMP_Storage__.Period.Get();

  		__ConstructFlag = true;
  		return;
  	}

  	if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
  	{
  		__ConstructFlag = true;
  		return;
  	}

	Enabled = other.Enabled;
  	Period = other.Period;

		__ConstructFlag = true;
	}
	finally
	{
    	if( !__ConstructFlag )
				base.Dispose( true );
	}

}

public KeyFrames( 
	Vcl.IVclContainer container,
	string property_name
 ) : base( container, property_name )
{
	bool __ConstructFlag = false;
	try
	{
  
  	if( !container.Get_Has_Storage() )
  	{
  		__ConstructFlag = true;
  		return;
  	}
  
  	__VCL_TMP_Storage__ = new KeyFrames.__T_VCL_TMP_STORAGE__(); 
		__ConstructFlag = true;
	}
	finally
	{
    	if( !__ConstructFlag )
				base.Dispose( true );
	}

}

public KeyFrames( 
	Vcl.IVclContainer container
 ) : base( container )
{
	bool __ConstructFlag = false;
	try
	{
  
  	if( !container.Get_Has_Storage() )
  	{
  		__ConstructFlag = true;
  		return;
  	}
  
  	__VCL_TMP_Storage__ = new KeyFrames.__T_VCL_TMP_STORAGE__(); 
		__ConstructFlag = true;
	}
	finally
	{
    	if( !__ConstructFlag )
			base.Dispose( true );
	}

}

/// <summary>
/// There is no container or handle here, so the object always caches until populated into a native
/// object.
/// </summary>
public KeyFrames() 
{
	bool __ConstructFlag = false;
	try
	{
	
		__VCL_TMP_Storage__ = new KeyFrames.__T_VCL_TMP_STORAGE__(); 
		__ConstructFlag = true;
	}
	finally
	{
    	if( !__ConstructFlag )
			base.Dispose( true );
	}
}

/// <summary>
/// Returns early once disposed, so a repeated Dispose does not release the cache a second time.
/// </summary>
void __Destructor()
{
	if( m_IsDisposed )
		return;
  
	if( __VCL_TMP_Storage__ != null )
	{
		System.IDisposable __Disposable__ = __VCL_TMP_Storage__ as System.IDisposable;
		if( __Disposable__ != null )
			__Disposable__.Dispose();
	}

}

/// <summary>
/// The disposing path runs __Destructor and then disposes the base in a finally, so the base is
/// disposed even if cleanup throws; the finalizer path only passes false to the base.
/// </summary>
protected override void Dispose( bool disposing )
{
	if( disposing )
	{
		try
		{
		  __Destructor();
		}
		finally
		{
		  base.Dispose( true );
		}
	}
	else
		base.Dispose( disposing );

	return;
}

}
}

namespace Ixvotix.VideoLab {

/// <summary>
/// Type compression to be used by the compression components.
/// </summary>

[Description("Type compression to be used by the compression components.")]
[System.ComponentModel.ToolboxItem( false )]
public class VideoCompressionItem : Vcl.VclCollectionItem
{

	/// <summary>
	/// Same cache scheme as in KeyFrames, for the compressor ID and quality.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
  	public Vcl.VclTmpStorage<string> Compressor;
  	public Vcl.VclTmpStorage<uint> Quality;
	}
  
	private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
/// <summary>
/// Child owned by this item and bound by name to its "KeyFrames" property; it is replaced, not
/// edited, on update and on assignment.
/// </summary>
private KeyFrames __m_VCL_KeyFrames;
	
public override void VCLUpdate()
{
	
	base.VCLUpdate();
  
	// The old child is detached and a fresh one built, so the new child picks up this item's
	// current caching state.
	Remove_VCL_Child( __m_VCL_KeyFrames );
	__m_VCL_KeyFrames = new KeyFrames( this, "KeyFrames" );
}

public override bool Get_Has_Storage()
{
	bool Result;

	Result = __VCL_TMP_Storage__ != null;

	return Result;
}

/// <summary>
/// Same snapshot logic as KeyFrames; the KeyFrames child is not populated here.
/// </summary>
public override void VCL_PopulateStorage( bool InvalidateHandle )
{
	if( __VCL_TMP_Storage__ == null )
	{
		VideoCompressionItem.__T_VCL_TMP_STORAGE__ __TMP_Storage__ = new VideoCompressionItem.__T_VCL_TMP_STORAGE__();
		if( Get_Own_Handle() != 0 )
		{
			__TMP_Storage__.Compressor.Set( Compressor );
			__TMP_Storage__.Quality.Set( Quality );
		}

		__VCL_TMP_Storage__ = __TMP_Storage__;
	}
	base.VCL_PopulateStorage( InvalidateHandle );
}


public override void VCL_PopulateFromStorage()
{
	if( Get_Own_Handle() != 0 )
	if( __VCL_TMP_Storage__ != null )
	{
		VideoCompressionItem.__T_VCL_TMP_STORAGE__ __TMP_Storage__ = __VCL_TMP_Storage__;
		// Detached before the setters for the same reason as in KeyFrames: otherwise the values
		// would go back into the cache.
		__VCL_TMP_Storage__ = null;
		if( __TMP_Storage__.Compressor.IsAssigned() ) Compressor = __TMP_Storage__.Compressor.Get();
		if( __TMP_Storage__.Quality.IsAssigned() ) Quality = __TMP_Storage__.Quality.Get();
		System.IDisposable __Disposable__ = __TMP_Storage__ as System.IDisposable;
		if( __Disposable__ != null )
      __Disposable__.Dispose();
	}
	
	base.VCL_PopulateFromStorage();
}


/// <summary>
/// Specifies how the key frames will be embedded in the video.
/// </summary>

[Description("Specifies how the key frames will be embedded in the video.")]
[Browsable(true)]
[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor),typeof(UITypeEditor))]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
public KeyFrames KeyFrames
{
	get
	{
		// The returned reference changes after VCLUpdate or an assignment, so a caller holding an
		// older one sees a detached object.
		return __m_VCL_KeyFrames;
	}
	
	set
	{
		// Assignment copies the value into a new child rather than keeping the reference, so later
		// edits to the assigned object do not reach this item; null gives a child with default
		// settings.
		Remove_VCL_Child( __m_VCL_KeyFrames );
		__m_VCL_KeyFrames = new KeyFrames( this, "KeyFrames", value );
	}
}
  
/// <summary>
/// Requested compressor four character ID ( FOURCC ).
/// </summary>

[DefaultValue("")]
[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor),typeof(UITypeEditor))]
[Description("Requested compressor four character ID ( FOURCC ).")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[Browsable(true)]
public string Compressor
{
	get
	{
		string Result;

		if( __VCL_TMP_Storage__ != null )
			Result = __VCL_TMP_Storage__.Compressor.Get();
		
		else if( Get_Own_Handle() != 0 )
			Result = Vcl.Native.Access.VCL_GetStringProperty( Get_VCL_Handle(), "Compressor" );
		
		else
			Result = "";

		return Result;
	}
	
	set
	{
	  
		// Same cache-or-native rule as the other setters, writing a string property when no cache
		// exists.
		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new VideoCompressionItem.__T_VCL_TMP_STORAGE__();

		if( __VCL_TMP_Storage__ != null )
      		__VCL_TMP_Storage__.Compressor.Set( value );
    	else
			Vcl.Native.Access.VCL_SetStringProperty( Get_VCL_Handle(), "Compressor", value );
	}
}

/// <summary>
/// Desired compressor quality (1-1000).
/// </summary>

[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
[DefaultValue(10000)]
[Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor),typeof(UITypeEditor))]
[Browsable(true)]
[Description("Desired compressor quality (1-1000).")]
public uint Quality
{
	get
	{
		uint Result;

		// With neither cache nor handle it falls back to 10000, the same value as its DefaultValue
		// attribute.
		if( __VCL_TMP_Storage__ != null )
			Result = __VCL_TMP_Storage__.Quality.Get();
		
		else if( Get_Own_Handle() != 0 )
			Result = Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Quality" );
		
		else
			Result = (uint)10000;

		return Result;
	}
	
	set
	{
	  
		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
			__VCL_TMP_Storage__ = new VideoCompressionItem.__T_VCL_TMP_STORAGE__();

		if( __VCL_TMP_Storage__ != null )
      		__VCL_TMP_Storage__.Quality.Set( value );
    	else
			Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Quality", value );
	}
}

[Description("Use this property to get the display name of the selected compressor.")]
[Browsable(false)]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
public string Name
{
	get
	{
		// Read from the native object by handle, ignoring the cache, so a Compressor value still
		// held in the cache is not reflected here until it has been flushed.
		return Ixvotix.VideoLab.Native.TVLVideoCompressionItem.GetName( Get_Own_Handle() );
	}
	
}

public uint GetFOURCC()
{
	// Also read from the native object by handle, as an unsigned 32-bit code, and likewise
	// unaffected by cached values.
	return Ixvotix.VideoLab.Native.TVLVideoCompressionItem.GetFOURCC( Get_Own_Handle() );
}

/// <summary>
/// Drops this item's cache, then the child's, then the base's; none of the cached values is written
/// to the native object.
/// </summary>
public override void VCL_DestroyIntStorge()
{
	if( __VCL_TMP_Storage__ != null )
  {
		System.IDisposable __Disposable__ = __VCL_TMP_Storage__ as System.IDisposable;
		if( __Disposable__ != null )
			__Disposable__.Dispose();
    	__VCL_TMP_Storage__ = null;
  }

	__m_VCL_KeyFrames.VCL_DestroyIntStorge();
	base.VCL_DestroyIntStorge();

}


public VideoCompressionItem( int handle ) : base( handle )
{
	bool __ConstructFlag = false;
	try
	{
	

		// No cache exists here, so the child, which asks this item whether it caches, is built
		// without one.
		__m_VCL_KeyFrames = new KeyFrames( this, "KeyFrames" );
		__ConstructFlag = true;
	}
	finally
	{
    	if( !__ConstructFlag )
			base.Dispose( true );
	}
}

public VideoCompressionItem( 
	Vcl.IVclContainer container,
	int handle,
	VideoCompressionItem other
 ) : base( container, handle, other )
{
	bool __ConstructFlag = false;
	try
	{
  	// The cache must exist before the child is built below, because the KeyFrames constructor asks
  	// this item's Get_Has_Storage to decide whether it caches too.
  	if( container.Get_Has_Storage() )
    	__VCL_TMP_Storage__ = new VideoCompressionItem.__T_VCL_TMP_STORAGE__(); 
  
    // Key frame settings are copied before the compressor and quality, and are copied whether or
    // not the source caches; a null source gives the default key frames.
    __m_VCL_KeyFrames = new KeyFrames( this, "KeyFrames", other?.KeyFrames );
  	if( other == null )
  	{
  		__ConstructFlag = true;
  		return;
  	}
  
  	// Same copy rules as KeyFrames: assigned cached fields, then nothing for an empty source, else
  	// the native values read through the getters.
  	if( other.__VCL_TMP_Storage__ != null )
		{
  		  if( other.__VCL_TMP_Storage__.Compressor.IsAssigned() )
  		  	Compressor = other.__VCL_TMP_Storage__.Compressor.Get();
    	
  		  if( other.__VCL_TMP_Storage__.Quality.IsAssigned() )
  		  	Quality = other.__VCL_TMP_Storage__.Quality.Get();

  		__ConstructFlag = true;
  		return;
  	}

  	if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
  	{
  		__ConstructFlag = true;
  		return;
  	}

	Compressor = other.Compressor;
  	Quality = other.Quality;

		__ConstructFlag = true;
	}
	finally
	{
    	if( !__ConstructFlag )
				base.Dispose( true );
	}

}

public VideoCompressionItem( 
	Vcl.IVclContainer container,
	int handle
 ) : base( container, handle )
{
	bool __ConstructFlag = false;
	try
	{
  
  	if( container.Get_Has_Storage() )
  		__VCL_TMP_Storage__ = new VideoCompressionItem.__T_VCL_TMP_STORAGE__(); 
  
		__m_VCL_KeyFrames = new KeyFrames( this, "KeyFrames" );
		__ConstructFlag = true;
	}
	finally
	{
    	if( !__ConstructFlag )
				base.Dispose( true );
	}
}

public VideoCompressionItem( 
	Vcl.IVclContainer container,
	string property_name,
	VideoCompressionItem other
 ) : base( container, property_name, other )
{
	bool __ConstructFlag = false;
	try
	{
  	if( container.Get_Has_Storage() )
    	__VCL_TMP_Storage__ = new VideoCompressionItem.__T_VCL_TMP_STORAGE__(); 
  
    // Key frames are copied before the compressor and quality by the same rule as the handle-based
    // copy constructor.
    __m_VCL_KeyFrames = new KeyFrames( this, "KeyFrames", other?.KeyFrames );
  	if( other == null )
  	{
  		__ConstructFlag = true;
  		return;
  	}
  
  	if( other.__VCL_TMP_Storage__ != null )
		{
  		  if( other.__VCL_TMP_Storage__.Compressor.IsAssigned() )
  		  	Compressor = other.__VCL_TMP_Storage__.Compressor.Get();
    	
  		  if( other.__VCL_TMP_Storage__.Quality.IsAssigned() )
  		  	Quality = other.__VCL_TMP_Storage__.Quality.Get();

  		__ConstructFlag = true;
  		return;
  	}

  	if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
  	{
  		__ConstructFlag = true;
  		return;
  	}

	Compressor = other.Compressor;
  	Quality = other.Quality;

		__ConstructFlag = true;
	}
	finally
	{
    	if( !__ConstructFlag )
				base.Dispose( true );
	}

}

public VideoCompressionItem( 
	Vcl.IVclContainer container,
	string property_name
 ) : base( container, property_name )
{
	bool __ConstructFlag = false;
	try
	{
  
  	if( container.Get_Has_Storage() )
  		__VCL_TMP_Storage__ = new VideoCompressionItem.__T_VCL_TMP_STORAGE__(); 
  
		__m_VCL_KeyFrames = new KeyFrames( this, "KeyFrames" );
		__ConstructFlag = true;
	}
	finally
	{
    	if( !__ConstructFlag )
				base.Dispose( true );
	}

}

public VideoCompressionItem( 
	Vcl.IVclContainer container
 ) : base( container )
{
	bool __ConstructFlag = false;
	try
	{
  
  	if( container.Get_Has_Storage() )
  		__VCL_TMP_Storage__ = new VideoCompressionItem.__T_VCL_TMP_STORAGE__(); 
  
		__m_VCL_KeyFrames = new KeyFrames( this, "KeyFrames" );
		__ConstructFlag = true;
	}
	finally
	{
    	if( !__ConstructFlag )
			base.Dispose( true );
	}

}

public VideoCompressionItem() 
{
	bool __ConstructFlag = false;
	try
	{
	
		// The cache is created before the child so that the child caches as well.
		__VCL_TMP_Storage__ = new VideoCompressionItem.__T_VCL_TMP_STORAGE__(); 
		__m_VCL_KeyFrames = new KeyFrames( this, "KeyFrames" );
		__ConstructFlag = true;
	}
	finally
	{
    	if( !__ConstructFlag )
			base.Dispose( true );
	}
}

void __Destructor()
{
	if( m_IsDisposed )
		return;
  
	if( __VCL_TMP_Storage__ != null )
	{
		System.IDisposable __Disposable__ = __VCL_TMP_Storage__ as System.IDisposable;
		if( __Disposable__ != null )
			__Disposable__.Dispose();
	}

	// The owned child is disposed together with this item; the early return above keeps this from
	// happening twice.
	if( __m_VCL_KeyFrames != null )
    __m_VCL_KeyFrames.Dispose();

}

/// <summary>
/// Same dispose pattern as KeyFrames, with the child released inside __Destructor.
/// </summary>
protected override void Dispose( bool disposing )
{
	if( disposing )
	{
		try
		{
		  __Destructor();
		}
		finally
		{
		  base.Dispose( true );
		}
	}
	else
		base.Dispose( disposing );

	return;
}

}
}

namespace Ixvotix.VideoLab {

/// <summary>
/// Collection of compression types accessible by the compression components.
/// </summary>

[Editor(typeof(Ixvotix.VideoLab.VideoCompressionItemsCollectionEditor),typeof(UITypeEditor))]
public class VideoCompressionItems : Vcl.VclCollectionProperty<VideoCompressionItem>
{

/// <summary>
/// The base collection builds items through these factories. Each matches an item constructor: a
/// copy bound to a property name, a wrapper for an existing native item handle, or a standalone
/// item that caches.
/// </summary>
protected override VideoCompressionItem CreateInstance( Vcl.IVclContainer container, string property_name, VideoCompressionItem other )
{
	return new VideoCompressionItem( container, property_name, other );
}

protected override VideoCompressionItem CreateInstance( int CollectionItem )
{
	return new VideoCompressionItem( CollectionItem );
}

protected override VideoCompressionItem CreateInstance()
{
	return new VideoCompressionItem();
}

public VideoCompressionItem this[int index]
{
	get
	{
		// Reading and writing by position are handed to the base collection's GetItem and SetItem,
		// which decide range behaviour.
		return GetItem( index );
	}
	
	set
	{
		SetItem( index, value );
	}
}

internal VideoCompressionItem IntAdd()
{
	VideoCompressionItem Result;

	// Internal variant of adding an item, returning the item the base collection created.
	Result = base.IntAdd();
	return Result;
}
  
public void Insert( int index, VideoCompressionItem value )
{
	base.Insert( index, value );
}

public void Add( VideoCompressionItem value )
{
	base.Add( value );
}

public VideoCompressionItem Add()
{
	VideoCompressionItem Result;

	Result = base.Add();
	return Result;
}
	
public override void Add(int count)
{
	base.Add(count);
}

public void AddRange( VideoCompressionItem[] value )
{
	base.AddRange( value );
}

public void Remove( int index )
{
	base.Remove( index );
}

public void Remove( VideoCompressionItem value )
{
	base.Remove( value );
}

public int IndexOf( VideoCompressionItem value )
{
	int Result;

	// Searches the underlying List directly rather than going through a base helper.
	Result = List.IndexOf( value );
	return Result;
}

public void GetAvailableCompressions( 
	Vcl.Strings AList,
	CompressionInfo AInfo
 )
{
	// Asks the native collection, by handle, to fill AList and AInfo with the compressions it can
	// offer.
	Ixvotix.VideoLab.Native.TVLVideoCompressionItems.GetAvailableCompressions( Get_Own_Handle(), AList, AInfo );
}

public override void VCL_DestroyIntStorge()
{

	// The collection keeps no cache of its own; item caches are cleared by each item's own
	// override.
	base.VCL_DestroyIntStorge();

}


/// <summary>
/// Every collection constructor only forwards to the matching base constructor.
/// </summary>
public VideoCompressionItems( int handle ) : base( handle )
{
}

public VideoCompressionItems( 
	Vcl.IVclContainer container,
	int handle,
	VideoCompressionItems other
 ) : base( container, handle, other )
{
}

public VideoCompressionItems( 
	Vcl.IVclContainer container,
	int handle
 ) : base( container, handle )
{
}

public VideoCompressionItems( 
	Vcl.IVclContainer container,
	string property_name,
	VideoCompressionItems other
 ) : base( container, property_name, other )
{
}

public VideoCompressionItems( 
	Vcl.IVclContainer container,
	string property_name
 ) : base( container, property_name )
{
}

public VideoCompressionItems( 
	Vcl.IVclContainer container
 ) : base( container )
{
}

public VideoCompressionItems() 
{
}

}
}
