/*
 * A sink filter that adds a SynchronizeType setting, kept in the native control when one exists
 * and in a temporary storage object otherwise. The getter and setter pick where the value lives:
 * storage first, then the native integer property, else the default None. VCL_PopulateStorage
 * takes a snapshot of the native value into storage, and VCL_PopulateFromStorage writes it back
 * once a handle exists and discards the storage; VCL_DestroyIntStorge and disposal drop it.
 * Construction and defaults follow the base class.
 */
namespace Ixvotix
{
namespace VideoLab
{
[System.ComponentModel.ToolboxItem( false )]
[System.ComponentModel.Description( "Basic abstract class for synchronizable filters with video input." )]
public class SyncSinkFilter : SinkFilter
{

	/// <summary>
	/// Holds the SynchronizeType value while it cannot go to a native handle; only a value that was
	/// assigned is copied back.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<Ixvotix.SignalLab.SynchronizeType> SynchronizeType;
	public __T_VCL_TMP_STORAGE__()
	{ // constructor
	} // constructor

	} // class __T_VCL_TMP_STORAGE__;

	object __VCL_TMP_Storage__ = null;
public override bool Get_Has_Storage()
{
	return __VCL_TMP_Storage__ != null;
}

public override void VCL_PopulateStorage( bool InvalidateHandle )
{
	if( __VCL_TMP_Storage__ == null )
	{
		__T_VCL_TMP_STORAGE__ tmpStor = new __T_VCL_TMP_STORAGE__();
		// Without a handle there is no native value to copy, so storage starts empty; the field is
		// still null here, so the getter reads the native property.
		if( Get_Own_Handle() != 0 )
		{
			tmpStor.SynchronizeType.Set( SynchronizeType );
		}
		__VCL_TMP_Storage__ = tmpStor;
	}
	base.VCL_PopulateStorage( InvalidateHandle );
}

public override void VCL_PopulateFromStorage()
{
	if( Get_Own_Handle() != 0 && (__VCL_TMP_Storage__ != null) )
	{
		__T_VCL_TMP_STORAGE__ tmpStor = (__T_VCL_TMP_STORAGE__)__VCL_TMP_Storage__;
		// The field is cleared before the setter runs, so the value goes to the native property
		// instead of back into storage.
		__VCL_TMP_Storage__ = null;
		// An unassigned value leaves the native setting as it is.
		if( tmpStor.SynchronizeType.IsAssigned() )
		{
			SynchronizeType = tmpStor.SynchronizeType.Get();
		}
		{
		System.IDisposable intf = tmpStor as System.IDisposable;
		 if( intf != null ) { intf.Dispose(); tmpStor = null; }; // if
		}
	}
	base.VCL_PopulateFromStorage();
}

[System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
[System.ComponentModel.DefaultValue( Ixvotix.SignalLab.SynchronizeType.None ) ]
[System.ComponentModel.Description( "Type of thread buffer synchronization." ) ]
[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
[System.ComponentModel.Browsable( true ) ]
public Ixvotix.SignalLab.SynchronizeType SynchronizeType
{
	get
	{
		// Storage wins even when a handle exists, so a value set after VCL_PopulateStorage is what
		// the getter returns until storage is applied.
		if( __VCL_TMP_Storage__ != null )
		{
			return ((__T_VCL_TMP_STORAGE__)__VCL_TMP_Storage__).SynchronizeType.Get();
		}
		if( Get_Own_Handle() != 0 )
		{
			return (Ixvotix.SignalLab.SynchronizeType)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "SynchronizeType" );
		}
		return Ixvotix.SignalLab.SynchronizeType.None;
	} // get
	set
	{
		// Example: setting the value before any handle exists creates storage and records the
		// value there; a later read returns it, and VCL_PopulateFromStorage sends it to the native
		// control.
		if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
		{
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		}
		if( __VCL_TMP_Storage__ != null )
		{
			__T_VCL_TMP_STORAGE__ tmpStor = (__T_VCL_TMP_STORAGE__)__VCL_TMP_Storage__;
			tmpStor.SynchronizeType.Set( value );
		}
		else
		{
			Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "SynchronizeType", ((int)(value)) ); // VCL_SetProperty
		}
	} // set
} // SynchronizeType

public override void VCL_DestroyIntStorge()
{
	if( __VCL_TMP_Storage__ != null )
	{
		{
		System.IDisposable intf = __VCL_TMP_Storage__ as System.IDisposable;
		 if( intf != null ) { intf.Dispose(); }; // if
		}
		__VCL_TMP_Storage__ = null;
	} // if
	base.VCL_DestroyIntStorge();
} // VCL_DestroyIntStorge

protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
{
	// Only the base defaults run, with Opened always true; the pin made by SinkFilter's own
	// defaults is kept.
	base._VCL_InitializeDefaults( FormInitSection, true );
} // _VCL_InitializeDefaults

public
 SyncSinkFilter( System.ComponentModel.IComponent root, bool FormInitSection, bool __unnamed002 ) :
	base( root, FormInitSection, false )
{
	try
	{
		++ m_InUpdate;
		_VCL_InitializeDefaults( root != null, true );
		-- m_InUpdate;
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
} // SyncSinkFilter

public
 SyncSinkFilter( System.ComponentModel.IComponent root, bool FormInitSection ) :
	base( root, FormInitSection, false )
{
	try
	{
		++ m_InUpdate;
		_VCL_InitializeDefaults( root != null, false );
		-- m_InUpdate;
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
} // SyncSinkFilter

public
 SyncSinkFilter( bool FormInitSection ) :
	base( FormInitSection )
{
	try
	{
		_VCL_InitializeDefaults( FormInitSection, false );
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
} // SyncSinkFilter

public
 SyncSinkFilter( System.ComponentModel.IContainer container ) :
	base( container )
{
	try
	{
		++ m_InUpdate;
		_VCL_InitializeDefaults( container != null, false );
		-- m_InUpdate;
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
} // SyncSinkFilter

public
 SyncSinkFilter( System.ComponentModel.IComponent root ) :
	base( root )
{
	try
	{
		++ m_InUpdate;
		_VCL_InitializeDefaults( root != null, false );
		-- m_InUpdate;
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
} // SyncSinkFilter

public
 SyncSinkFilter( int __unnamed000 ) : base( 100 )
{
	try
	{
		_VCL_InitializeDefaults( false, true );
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
} // SyncSinkFilter

public SyncSinkFilter() : base( 100 )
{
	try
	{
		_VCL_InitializeDefaults( false, false );
	}
	catch
	{
		base.Dispose( true );
		throw;
	}
} // SyncSinkFilter

void internalDestroy()
{
	if( ! m_IsDisposed && __VCL_TMP_Storage__ != null )
	{
		System.IDisposable intf = __VCL_TMP_Storage__ as System.IDisposable;
		if( intf != null ) { intf.Dispose(); }; // if
	} // if
} // internalDestroy

override protected void Dispose( bool Disposing )
{
	if( Disposing )
	{
		try
		{
			internalDestroy();
		} // try
		finally
		{
			base.Dispose( Disposing );
		} // finally
	} // if
	else
		base.Dispose( Disposing );
} // Dispose

} // SyncSinkFilter
} // VideoLab
} // Ixvotix
