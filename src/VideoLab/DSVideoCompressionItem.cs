/*
 * Holds the settings for one video compressor entry: quality, key-frame rate, window size and P
 * frames per key frame. Each value lives either in a private temporary storage object or in the
 * native object reached through the handle. While __VCL_TMP_Storage__ is non-null, every property
 * reads and writes it; otherwise a nonzero Get_Own_Handle() sends them to the native accessors.
 * VCL_PopulateStorage snapshots native values into storage, and VCL_PopulateFromStorage writes
 * assigned values back and drops the storage. The copying constructors take settings from another
 * item, from whichever side holds them.
 */
namespace Ixvotix.VideoLab
{
[ System.ComponentModel.ToolboxItem( false ) ]
[ System.ComponentModel.Description( "DirectShow video compression item." ) ]
public class DSVideoCompressionItem : Ixvotix.AudioLab.DSCompressionItem
{
	/// <summary>
	/// One holder per property. Restoring and copying consult IsAssigned and skip any holder for
	/// which it is false.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<uint>			Quality;
		public Vcl.VclTmpStorage<int>			KeyFrameRate;
		public Vcl.VclTmpStorage<long>			WindowSize;
		public Vcl.VclTmpStorage<int>			PFramesPerKeyFrame;
	}
	
	/// <summary>
	/// Non-null means storage mode, where every getter and setter bypasses the handle.
	/// VCL_PopulateFromStorage and VCL_DestroyIntStorge reset it to null.
	/// </summary>
	__T_VCL_TMP_STORAGE__	__VCL_TMP_Storage__;

	public override void VCLUpdate()
	{
		base.VCLUpdate();
	}

	[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
	public override bool Get_Has_Storage()
	{
		// Constructors of child objects ask their container this question to decide whether to
		// start in storage mode themselves.
		bool Result = ( __VCL_TMP_Storage__ != null );
		
		return Result;
	}

	public override void VCL_PopulateStorage( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool InvalidateHandle )
	{
		// A second call keeps the existing snapshot instead of taking a new one.
		if( __VCL_TMP_Storage__ == null )
		{
			var Storage = new __T_VCL_TMP_STORAGE__();

			// The getters run while the field is still null, so they fetch native values. With no
			// handle the storage stays empty, and a later restore skips every field.
			if( Get_Own_Handle() != 0 )
			{
				Storage.Quality.Set( Quality );
				Storage.KeyFrameRate.Set( KeyFrameRate );
				Storage.WindowSize.Set( WindowSize );
				Storage.PFramesPerKeyFrame.Set( PFramesPerKeyFrame );
			}
			
			__VCL_TMP_Storage__ = Storage;
		}
		
		// The base class captures its own state after this class's fields are saved.
		base.VCL_PopulateStorage( InvalidateHandle );
	}
		
	public override void VCL_PopulateFromStorage()
	{
		if(( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ))
		{
			var Storage = __VCL_TMP_Storage__;
				// The field is detached before the assignments, so the setters find no storage and
				// write through to the native object instead of back into the same storage.
				__VCL_TMP_Storage__ = null;
			
			// A field never set while in storage mode keeps whatever value the native object
			// already has.
			if( Storage.Quality.IsAssigned() )
			    Quality = Storage.Quality.Get();
			if( Storage.KeyFrameRate.IsAssigned() )
			    KeyFrameRate = Storage.KeyFrameRate.Get();
			if( Storage.WindowSize.IsAssigned() )
			    WindowSize = Storage.WindowSize.Get();
			if( Storage.PFramesPerKeyFrame.IsAssigned() )
			    PFramesPerKeyFrame = Storage.PFramesPerKeyFrame.Get();
			    
			( Storage as System.IDisposable )?.Dispose();
		}
		
		base.VCL_PopulateFromStorage();
	}
	//----------------------------------------------------------------------	
    public DSVideoCompressionItem( int handle ) : base( handle )
	{
	}

	/// <summary>
	/// If the container is in storage mode, this item starts in it too. If other holds storage,
	/// only its assigned fields are copied. If it has no storage and no handle, nothing is copied.
	/// Otherwise the values are read through other's getters from its native object.
	/// </summary>
	public DSVideoCompressionItem( Vcl.IVclContainer container, int handle, DSVideoCompressionItem other ) : base( container, handle, other )
	{
		if( container.Get_Has_Storage())
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		if( other == null )
			return;

		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.Quality.IsAssigned() )
			     Quality							= other.__VCL_TMP_Storage__.Quality.Get();
			if( other.__VCL_TMP_Storage__.KeyFrameRate.IsAssigned() )
			     KeyFrameRate							= other.__VCL_TMP_Storage__.KeyFrameRate.Get();
			if( other.__VCL_TMP_Storage__.WindowSize.IsAssigned() )
			     WindowSize							= other.__VCL_TMP_Storage__.WindowSize.Get();
			if( other.__VCL_TMP_Storage__.PFramesPerKeyFrame.IsAssigned() )
			     PFramesPerKeyFrame							= other.__VCL_TMP_Storage__.PFramesPerKeyFrame.Get();
			return;
		}
		
		// With no storage and no handle, other's getters would only yield the built-in defaults,
		// so this item keeps its own.
		if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ))
			return;

		// Each setter writes to this item's storage, creates storage if there is no handle, or
		// else writes through the handle.
		Quality							= other.Quality;
		KeyFrameRate							= other.KeyFrameRate;
		WindowSize							= other.WindowSize;
		PFramesPerKeyFrame							= other.PFramesPerKeyFrame;
	}

	public DSVideoCompressionItem( Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		if( !container.Get_Has_Storage())
			return;
		
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}

	/// <summary>
	/// This constructor follows the same copy rules as the handle-based copy constructor, for an
	/// item addressed by property name.
	/// </summary>
	public DSVideoCompressionItem( Vcl.IVclContainer container, string property_name, DSVideoCompressionItem other ) : base( container, property_name, other )
	{
		if( container.Get_Has_Storage())
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		if( other == null )
			return;

		if( other.__VCL_TMP_Storage__ != null )
		{
			if( other.__VCL_TMP_Storage__.Quality.IsAssigned() )
			     Quality							= other.__VCL_TMP_Storage__.Quality.Get();
			if( other.__VCL_TMP_Storage__.KeyFrameRate.IsAssigned() )
			     KeyFrameRate							= other.__VCL_TMP_Storage__.KeyFrameRate.Get();
			if( other.__VCL_TMP_Storage__.WindowSize.IsAssigned() )
			     WindowSize							= other.__VCL_TMP_Storage__.WindowSize.Get();
			if( other.__VCL_TMP_Storage__.PFramesPerKeyFrame.IsAssigned() )
			     PFramesPerKeyFrame							= other.__VCL_TMP_Storage__.PFramesPerKeyFrame.Get();
			return;
		}
		
		if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ))
			return;

		Quality							= other.Quality;
		KeyFrameRate							= other.KeyFrameRate;
		WindowSize							= other.WindowSize;
		PFramesPerKeyFrame							= other.PFramesPerKeyFrame;
	}

	public DSVideoCompressionItem( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		if( !container.Get_Has_Storage())
			return;
		
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}


	public DSVideoCompressionItem( Vcl.IVclContainer container ) : base( container )
	{
		if( !container.Get_Has_Storage())
			return;
		
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}

	/// <summary>
	/// With neither container nor handle, the item always begins in storage mode.
	/// </summary>
	public DSVideoCompressionItem() : base()
	{
		__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
	}

	/// <summary>
	/// Once storage is dropped, the properties read from the handle or fall back to their defaults.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			( __VCL_TMP_Storage__ as System.IDisposable )?.Dispose();

			__VCL_TMP_Storage__ = null;				
		}
		
		base.VCL_DestroyIntStorge();

	}
	//---------------------------------------------------------------------
	private void DisposeStorage()
	{
		if( m_IsDisposed )
			return;

		if( __VCL_TMP_Storage__ != null )
			( __VCL_TMP_Storage__ as System.IDisposable )?.Dispose();
	}

	protected override void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )] bool disposing )
	{
		// The finally block makes base.Dispose(true) run even if disposing the storage throws. A
		// finalizer call skips the storage entirely.
		if( disposing )
		{
			try
			{
				DisposeStorage();
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}

	[ System.ComponentModel.Browsable( true ) ]
	[ System.ComponentModel.DefaultValue( 1000 ) ]
	[ System.ComponentModel.Description( "Desired compression quality(0 - 100000)." ) ]
	[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
	[ System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	public uint Quality
	{
		get
		{
			// Lookup order is storage, then the native Cardinal property, then 1000, which matches
			// DefaultValue.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Quality.Get();
				
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetCardinalProperty( Get_VCL_Handle(), "Quality" );
			
			return 1000;
			
		}
		
		set
		{
			// With no handle and no storage the value would have nowhere to go. Storage is
			// therefore created to keep it until VCL_PopulateFromStorage pushes it to a handle.
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Quality.Set( value );
			
			else
				Vcl.Native.Access.VCL_SetCardinalProperty( Get_VCL_Handle(), "Quality", value );

		}
		
	}

	/// <summary>
	/// This property follows the same storage, handle, default order as Quality, as a native
	/// Integer property with default 1.
	/// </summary>
	[ System.ComponentModel.Description( "Desired key-frame rate." ) ]
	[ System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	[ System.ComponentModel.DefaultValue( 1 ) ]
	[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
	[ System.ComponentModel.Browsable( true ) ]
	public int KeyFrameRate
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.KeyFrameRate.Get();
				
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "KeyFrameRate" );
			
			return 1;
			
		}
		
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.KeyFrameRate.Set( value );
			
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "KeyFrameRate", value );

		}
		
	}

	/// <summary>
	/// The value is kept as a long in storage but travels as a native Integer property. The setter
	/// narrows it with an int cast, and the default is 10.
	/// </summary>
	[ System.ComponentModel.Description( "Desired window size, expressed as a number of frames." ) ]
	[ System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	[ System.ComponentModel.Browsable( true ) ]
	[ System.ComponentModel.DefaultValue( 10 ) ]
	[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
	public long WindowSize
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.WindowSize.Get();
				
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "WindowSize" );
			
			return 10;
			
		}
		
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.WindowSize.Set( value );
			
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "WindowSize", (int)value );

		}
		
	}

	/// <summary>
	/// This property uses the same pattern again, with default 1 when there is neither storage nor
	/// handle.
	/// </summary>
	[ System.ComponentModel.Browsable( true ) ]
	[ System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
	[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
	[ System.ComponentModel.DefaultValue( 1 ) ]
	[ System.ComponentModel.Description( "Desired number of P frames per key frame." ) ]
	public int PFramesPerKeyFrame
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.PFramesPerKeyFrame.Get();
				
			if( Get_Own_Handle() != 0 )
				return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "PFramesPerKeyFrame" );
			
			return 1;
			
		}
		
		set
		{
			if(( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
		
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.PFramesPerKeyFrame.Set( value );
			
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "PFramesPerKeyFrame", value );

		}		
	}
}
}
