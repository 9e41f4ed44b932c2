/*
 * Holds the video compression settings of a parent component as a child property object with an
 * Enabled flag and a Compressions item collection. Enabled is kept in temporary storage when the
 * container has storage or there is no native handle. VCL_PopulateFromStorage moves it to the
 * native object. Copy constructors take Enabled from the source's storage if it has any, otherwise
 * from its live value, and copy its Compressions collection. A collection editor for
 * VideoCompressionItems is declared alongside.
 */
namespace Ixvotix.VideoLab
{
////////////////////////////////////////////////////////////////////////////////
[System.ComponentModel.ToolboxItem(false)]
[System.ComponentModel.Description("Video compression settings class.")]
public class VideoCompression : Vcl.VclProperty
{
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage< bool > Enabled;
	}

    /// <summary>
    /// When non-null, Enabled reads and writes go to this storage instead of the native object.
    /// </summary>
    private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

	[return:System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Get_Has_Storage() 
	{
		bool RetValue = ( bool )( __VCL_TMP_Storage__ != null ) ? (true) : (false) ;
		return RetValue;
	}

	public override void VCL_PopulateStorage(bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ TmpStorage = new __T_VCL_TMP_STORAGE__();
			// A snapshot is taken only if a native object exists to read from.
			if( Get_Own_Handle() != 0 )
				TmpStorage.Enabled.Set( this.Enabled );

		    __VCL_TMP_Storage__ = TmpStorage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			__T_VCL_TMP_STORAGE__ TmpStorage = __VCL_TMP_Storage__;
			// Cleared first so the Enabled setter targets the native object.
			__VCL_TMP_Storage__ = null;

			if( TmpStorage.Enabled.IsAssigned() )
				this.Enabled = TmpStorage.Enabled.Get();

			(TmpStorage as System.IDisposable)?.Dispose();
		}

		base.VCL_PopulateFromStorage();
	}
	

    public VideoCompression( int handle ) : base( handle )
    {
		try
		{
			__m_VCL_Compressions = new VideoCompressionItems( this, "Compressions" );
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
    }

    public VideoCompression( Vcl.IVclContainer container, int handle, VideoCompression other ) : base( container, handle, (Vcl.VclProperty)other )
    {
		try
		{
			// Storage is created when the container is still buffering, so this child buffers its
			// values as well.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// other?.Compressions yields null when there is no source object.
			this.__m_VCL_Compressions = new VideoCompressionItems( this, "Compressions", other?.Compressions );

			if( other == null )
				return;

			// The source's pending storage takes priority: only an assigned Enabled is copied, and
			// the source's live value is not read.
			if( other.__VCL_TMP_Storage__ != null ) 
			{
				if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					this.Enabled = other.__VCL_TMP_Storage__.Enabled.Get();

				return;
			}

			// With no storage and no handle, the source has no value to copy, so Enabled stays at
			// its default.
			if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				return;

			// Here the source has a handle, so other.Enabled is read from its native object.
			this.Enabled = other.Enabled;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
    }

	public VideoCompression( Vcl.IVclContainer container, int handle ) : base( container, handle )
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			__m_VCL_Compressions = new VideoCompressionItems( this, "Compressions" );
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

    public VideoCompression( Vcl.IVclContainer container, string property_name, VideoCompression other ) : base( container, property_name, (Vcl.VclProperty)other )
    {
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			this.__m_VCL_Compressions = new VideoCompressionItems( this, "Compressions", other?.Compressions );

			if( other == null )
				return;

			if( other.__VCL_TMP_Storage__ != null ) 
			{
				if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					this.Enabled = other.__VCL_TMP_Storage__.Enabled.Get();

				return;
			}

			if( !other.Get_Has_Storage() && ( other.Get_Own_Handle() == 0 ) )
				return;

			this.Enabled = other.Enabled;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
    }

	public VideoCompression( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
	{
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			__m_VCL_Compressions = new VideoCompressionItems( this, "Compressions" );
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

    public VideoCompression( Vcl.IVclContainer container ) : base( container )
    {
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			__m_VCL_Compressions = new VideoCompressionItems( this, "Compressions" );
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
    }

    public VideoCompression()
    {
		try
		{
			// With no container or handle, this constructor always starts in storage mode.
			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			__m_VCL_Compressions = new VideoCompressionItems( this, "Compressions" );
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
    }

	[System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
	[System.ComponentModel.Description("Collection of video compressions.")]
	public VideoCompressionItems Compressions
	{
		get { return __m_VCL_Compressions; }
		set 
		{ 
			Remove_VCL_Child( __m_VCL_Compressions );
			__m_VCL_Compressions = new VideoCompressionItems( this, "Compressions", value );
		}
	}
	
	[System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Enables/Disables the video compression.")]
	[System.ComponentModel.DefaultValue(false)]
	public bool Enabled
	{
		[return:System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
		get 
		{
			bool RetValue;            
			// With no storage and no handle, the getter returns false; a nonzero native integer
			// maps to true.
			if( __VCL_TMP_Storage__ != null )
				RetValue = ( bool )( __VCL_TMP_Storage__.Enabled.Get() );
			else 
			if (Get_Own_Handle() == 0)
				RetValue = (bool)false;
			else
				RetValue = ( bool )( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0) ? (true) : (false) ;
			return RetValue;
		}
		set 
		{
			// Without a handle, the value goes into storage, created on demand. Otherwise it is
			// written natively as 1 or 0.
			if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
				__VCL_TMP_Storage__ =  new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Enabled.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", (value) ? (1) : (0) );
		}
	}
	
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
			__VCL_TMP_Storage__ = null;
		}

		// The Compressions collection drops its storage as well, after this object's own.
		__m_VCL_Compressions.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

    protected override void Dispose( bool disposing )
    {
		if( disposing )
		{
			try
			{
				// m_IsDisposed guards against cleaning up twice, and base.Dispose(true) runs in
				// finally even if child disposal throws.
				if( ! m_IsDisposed )
				{
					if( __VCL_TMP_Storage__ != null )
						(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();

					if( __m_VCL_Compressions != null )
						__m_VCL_Compressions.Dispose();
				}
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
			base.Dispose( false );
	}

    private VideoCompressionItems __m_VCL_Compressions;
}
////////////////////////////////////////////////////////////////////////////////
}

namespace Ixvotix.VideoLab
{
////////////////////////////////////////////////////////////////////////////////
internal class VideoCompressionItemsCollectionEditor: Vcl.VCLCustomCollectionEditor<VideoCompressionItems, VideoCompressionItem>
{
    /// <summary>
    /// Uses the generic collection editor, with VideoCompressionItems as the collection and
    /// VideoCompressionItem as its entries.
    /// </summary>
    public VideoCompressionItemsCollectionEditor( System.Type type ) : base( type )
    {
    }
}
////////////////////////////////////////////////////////////////////////////////
}
