/*
 * Groups an Enabled flag with a child collection of compressor items and exposes the native list
 * of available compressors. Enabled follows the same storage-or-handle scheme as the items: a
 * non-null __VCL_TMP_Storage__ takes priority, then the native Integer property, then false. Every
 * constructor builds the Compressions collection with this object as its container. Storage,
 * destruction and disposal calls are passed down to the collection, so parent and children change
 * mode together.
 */
namespace Ixvotix.VideoLab
{
[ System.ComponentModel.ToolboxItem( false ) ]
[ System.ComponentModel.Description( "Video compression settings class to be used by a DirectShow component such as TVLDSVideoLogger." ) ]
public class DSVideoCompression : Vcl.VclProperty
{
/// <summary>
/// Only this constructor and the one taking a container, a handle and another object leave storage
/// uncreated when the container is in storage mode. The bare handle constructor never creates it.
/// </summary>
public DSVideoCompression( int handle ) : base( handle )
{
	__m_VCL_Compressions			= new DSVideoCompressionItems(  this, "Compressions" );
}

/// <summary>
/// Storage is created before the collection. That way this object already answers Get_Has_Storage
/// as true when the collection is built with it as container.
/// </summary>
public DSVideoCompression( Vcl.IVclContainer container, int handle, DSVideoCompression other ) : base( container, handle, other )
{
	if( container.Get_Has_Storage())
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	// The collection copies other's items, or starts empty when other is null.
	__m_VCL_Compressions			= new DSVideoCompressionItems(  this, "Compressions", other?.Compressions );

	if( other == null )
		return;

	if( other.__VCL_TMP_Storage__ != null )
	{
		if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
		     Enabled							= other.__VCL_TMP_Storage__.Enabled.Get();
		return;
	}
	
	// With no storage and no handle, other's Enabled getter would only return false, so the copy
	// is skipped.
	if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ))
		return;

	Enabled							= other.Enabled;
}

public DSVideoCompression( Vcl.IVclContainer container, int handle ) : base( container, handle )
{
	if( container.Get_Has_Storage())
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	__m_VCL_Compressions			= new DSVideoCompressionItems(  this, "Compressions" );
}

public DSVideoCompression( Vcl.IVclContainer container, string property_name, DSVideoCompression other ) : base( container, property_name, other )
{
	if( container.Get_Has_Storage())
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	__m_VCL_Compressions			= new DSVideoCompressionItems(  this, "Compressions", other?.Compressions );

	if( other == null )
		return;

	if( other.__VCL_TMP_Storage__ != null )
	{
		if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
		     Enabled							= other.__VCL_TMP_Storage__.Enabled.Get();
		return;
	}
	
	if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ))
		return;

	Enabled							= other.Enabled;
}

public DSVideoCompression( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
{
	if( container.Get_Has_Storage())
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	__m_VCL_Compressions			= new DSVideoCompressionItems(  this, "Compressions" );
}

public DSVideoCompression( Vcl.IVclContainer container ) : base( container )
{
	if( container.Get_Has_Storage())
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

	__m_VCL_Compressions			= new DSVideoCompressionItems(  this, "Compressions" );
}

public DSVideoCompression() : base()
{
	__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	__m_VCL_Compressions			= new DSVideoCompressionItems(  this, "Compressions" );
}

//----------------------------------------------------------------------
[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
public bool GetCompressorList( Vcl.Strings ADevicesList )
{
	// The call fills ADevicesList through the native compressor list call on this object's own
	// handle and returns that call's result.
	bool ResultValue = Ixvotix.VideoLab.Native.TVLDSVideoCompression.GetCompressorList( Get_Own_Handle(), ADevicesList );

	return ResultValue;
}

//----------------------------------------------------------------------
public override void VCL_DestroyIntStorge()
{
	if( __VCL_TMP_Storage__ != null )
	{
		( __VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
		
		__VCL_TMP_Storage__ = null;
	}

	// The collection destroys its storage before the base class does its part.
	__m_VCL_Compressions.VCL_DestroyIntStorge();
	base.VCL_DestroyIntStorge();				
}

class __T_VCL_TMP_STORAGE__
{
	/// <summary>
	/// This holder is consulted only when IsAssigned reports true.
	/// </summary>
	public Vcl.VclTmpStorage<bool> Enabled;
}

__T_VCL_TMP_STORAGE__	__VCL_TMP_Storage__;

[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
public override bool Get_Has_Storage()
{
	bool Result = ( __VCL_TMP_Storage__ != null );
	
	return Result;
}

//----------------------------------------------------------------------
public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool InvalidateHandle )
{
	// The snapshot is taken only once. With no handle, the storage is left unassigned.
	if( __VCL_TMP_Storage__ == null )
	{
		var Storage = new __T_VCL_TMP_STORAGE__();

		if( Get_Own_Handle() != 0 )
		{
			Storage.Enabled.Set( Enabled );
		}
		
		__VCL_TMP_Storage__ = Storage;
	}
	
	base.VCL_PopulateStorage( InvalidateHandle );
}
	
//----------------------------------------------------------------------
public override void VCL_PopulateFromStorage()
{
	if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
	{
		var Storage = __VCL_TMP_Storage__;
			// Clearing the field first makes the Enabled setter write to the native object rather
			// than back into the storage.
			__VCL_TMP_Storage__ = null;
		
		if( Storage.Enabled.IsAssigned() )
		    Enabled = Storage.Enabled.Get();
		    
		( Storage as System.IDisposable )?.Dispose();
	}
	
	base.VCL_PopulateFromStorage();
}

//----------------------------------------------------------------------
private void DisposeMembers()
{
	if( m_IsDisposed )
		return;

	if( __VCL_TMP_Storage__ != null )
		( __VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
		
	// The collection is disposed alongside the storage when disposal is explicit.
	__m_VCL_Compressions?.Dispose();
}

protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool disposing )
{
	if( disposing )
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

[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Content ) ]
[ System.ComponentModel.Description( "Collection of TVLDSVideoCompressionItem." ) ]
[ System.ComponentModel.Browsable( true ) ]
public DSVideoCompressionItems Compressions
{
	get { return __m_VCL_Compressions; }
	set
	{
		// The old collection is detached from this object, and a new one is built that copies
		// value's items. The value instance itself is not kept.
		Remove_VCL_Child( __m_VCL_Compressions );
		__m_VCL_Compressions = new DSVideoCompressionItems(  this, "Compressions", value );
	}	
}

[ System.ComponentModel.Browsable( true ) ]
[ System.ComponentModel.Description( "Enables/Disables the compression." ) ]
[ System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
[ System.ComponentModel.DefaultValue( false ) ]
[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
public bool Enabled
{
	[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
	get
	{
        if( __VCL_TMP_Storage__ != null )
			return __VCL_TMP_Storage__.Enabled.Get();

		// The native side stores an integer, so any nonzero value reads as true.
		if( Get_Own_Handle() != 0 )
		    return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0;

		return false;
	}
	[param: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
	set
	{
		// The flag is kept in new storage when there is no handle to receive it, and sent as 1 or
		// 0 when there is.
		if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
		if( __VCL_TMP_Storage__ != null )
			__VCL_TMP_Storage__.Enabled.Set( value );

		else
		    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
	}
}

DSVideoCompressionItems	__m_VCL_Compressions;

}
}
