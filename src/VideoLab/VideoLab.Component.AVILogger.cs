/*
 * Wraps a native AVI logging object as a designable component. While no native handle exists,
 * settings such as ColorBits live in a temporary managed storage. VCL_PopulateStorage snapshots
 * them into that storage, and VCL_PopulateFromStorage writes them back to the native object and
 * re-registers the Error handler. Compression and AudioCompression are child property objects,
 * rebuilt when assigned and during _VCL_InitializeDefaults. Every constructor runs
 * _VCL_InitializeDefaults, and if it throws, disposes the base and rethrows.
 */
namespace Ixvotix.VideoLab
{
////////////////////////////////////////////////////////////////////////////////
[System.ComponentModel.TypeConverterAttribute(typeof(Vcl.VCLCopmonentConverter))]
[System.ComponentModel.ToolboxItem(true)]
[System.Drawing.ToolboxBitmap(typeof( Ixvotix.VideoLab.AVILogger ))]
[System.ComponentModel.Designer( typeof(  Ixvotix.Design.VideoLabBasic.LocalComponentDesigner ) )]
[System.ComponentModel.Description("Records AVI Video files.")]
public class AVILogger : Ixvotix.VideoLab.CommonLogger
{
	/// <summary>
	/// Holds values set before a native object exists; each slot records whether it was ever
	/// assigned.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage< ColorBits > ColorBits;
	}

    /// <summary>
    /// When non-null, ColorBits reads and writes go to this storage instead of the native object.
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
			// Reads the current value only when a native object exists; otherwise the storage slot
			// starts unassigned.
			if( Get_Own_Handle() != 0 )
				TmpStorage.ColorBits.Set( this.ColorBits );

		    __VCL_TMP_Storage__ = TmpStorage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}

	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 ) 
		{
			if( __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ TmpStorage = __VCL_TMP_Storage__;
				// Cleared before the ColorBits setter runs, so the setter writes to the native
				// object rather than back into storage.
				__VCL_TMP_Storage__ = null;

				// Unassigned slots are skipped, leaving the native value as it is.
				if( TmpStorage.ColorBits.IsAssigned() )
					this.ColorBits = TmpStorage.ColorBits.Get();

				(TmpStorage as System.IDisposable)?.Dispose();
			}

			// Registers the combined Error delegate for the current handle; CheckReff does nothing
			// when there are no handlers.
			__m_VCL_OnErrorDispatch.CheckReff( Get_Own_Handle(), "OnError", __m_VCL_OnError );
		}
		base.VCL_PopulateFromStorage();
	}
	
    /// <summary>
    /// Combined delegate of all Error subscribers; the dispatcher below forwards native errors to
    /// it.
    /// </summary>
    private Ixvotix.SignalLab.ErrorEvent __m_VCL_OnError;	
    private Ixvotix.VideoLab.Native.VLAVILogger._ErrorEvent_ __m_VCL_OnErrorDispatch;
	[System.ComponentModel.Description("Occurs on ASF file error.")]
	public event Ixvotix.SignalLab.ErrorEvent Error
	{
		add 
		{
			// The whole combined delegate is passed on each add or remove, so the dispatcher
			// always holds the current invocation list. After the last removal it is null, and
			// RemoveReff clears the native registration.
			__m_VCL_OnError = (Ixvotix.SignalLab.ErrorEvent)System.Delegate.Combine( __m_VCL_OnError, value );
			__m_VCL_OnErrorDispatch.AddReff( Get_Own_Handle(), "OnError", __m_VCL_OnError );
		}
		remove 
		{
			__m_VCL_OnError = (Ixvotix.SignalLab.ErrorEvent)System.Delegate.Remove( __m_VCL_OnError, value );
			__m_VCL_OnErrorDispatch.RemoveReff( Get_Own_Handle(), "OnError", __m_VCL_OnError );
		}
	}
	
	[System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Desired video compression.")]
	public VideoCompression Compression
	{
		get { return __m_VCL_Compression; }
		set 
		{ 
			// Detaches the old child object, then builds a new one under this component that takes
			// its settings from value.
			Remove_VCL_Child( __m_VCL_Compression );
			__m_VCL_Compression = new VideoCompression( this, "Compression", value );
		}
	}
	
	[System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.Description("Desired audio compression.")]
	public Ixvotix.AudioLab.AudioCompression AudioCompression
	{
		get { return __m_VCL_AudioCompression; }
		set 
		{ 
			Remove_VCL_Child( __m_VCL_AudioCompression );
			__m_VCL_AudioCompression = new Ixvotix.AudioLab.AudioCompression( this, "AudioCompression", value );
		}
	}
	
	[System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
	[System.ComponentModel.Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[System.ComponentModel.DefaultValue( Ixvotix.VideoLab.ColorBits._Maximum )]
	[System.ComponentModel.Description("Number of bits for the logging.")]
	public ColorBits ColorBits
	{
		get
		{
			// Read order is pending storage, then the native object, then _Maximum when neither
			// exists.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.ColorBits.Get();
			if( Get_Own_Handle() != 0 )
				return (ColorBits)Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "ColorBits" );
			return Ixvotix.VideoLab.ColorBits._Maximum;
		}
		set 
		{
			// Without a handle, the value goes into storage, created on demand. With a handle and
			// no storage, it is written straight to the native property as an int.
			if( (Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null) )
				__VCL_TMP_Storage__ =  new __T_VCL_TMP_STORAGE__();
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.ColorBits.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "ColorBits", (int)(value) );
		}
	}
	
	public void Close()
	{
		Ixvotix.VideoLab.Native.TVLAVILogger.Close( Get_Own_Handle() );
	}
	
	public override void VCL_DestroyIntStorge()
	{
		if( __VCL_TMP_Storage__ != null )
		{
			(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
			__VCL_TMP_Storage__ = null;
		}

		// The child property objects drop their storage too, so afterwards the whole tree reads
		// from native objects.
		__m_VCL_Compression.VCL_DestroyIntStorge();
		__m_VCL_AudioCompression.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}

	public override void MakeVCLInstance( bool FromAddRange )
	{
		// Returns without doing anything while a constructor holds m_InUpdate above zero.
		if( m_InUpdate != 0 )
			return;

		_VCL_InitializeDefaults( false, false );
		// Outside AddRange, pending storage in this object and its children is discarded right
		// away.
		if( ! FromAddRange )
			VCL_DestroyIntStorge();

	}

	protected void _VCL_InitializeDefaults( bool FormInitSection, bool Opened )
	{
		Ixvotix.VideoLab.Native.TVLAVILogger._LoagVCLLibrary_();
		if( ! Opened )
			base.OpenVcl( "TVLAVILogger", FormInitSection, ((! m_FromDesignMode) && ( m_InUpdate != 0 )) ? (false) : (true) );

        // The dispatcher and both children are rebuilt on each call, and any previous child is
        // detached first.
        __m_VCL_OnErrorDispatch =new Ixvotix.VideoLab.Native.VLAVILogger._ErrorEvent_( this );
		Remove_VCL_Child( __m_VCL_Compression );
		__m_VCL_Compression = new VideoCompression( this, "Compression" );
		Remove_VCL_Child( __m_VCL_AudioCompression );
		__m_VCL_AudioCompression = new Ixvotix.AudioLab.AudioCompression( this, "AudioCompression" );
		base._VCL_InitializeDefaults( FormInitSection , true );
	}

    public AVILogger( System.ComponentModel.IComponent root, bool FormInitSection, bool _empty_ ) : base( root, FormInitSection , false ) 
    {
		try
		{
			++m_InUpdate;
			// Opened is true here, so OpenVcl is skipped and only the dispatcher and children are
			// set up.
			_VCL_InitializeDefaults( (root != null) ? (true) : (false), true );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
    }

    public AVILogger( System.ComponentModel.IComponent root, bool FormInitSection ) : base( root, FormInitSection , false ) 
    {
		try
		{
			++m_InUpdate;
			// Opened is false, so OpenVcl runs, with its third argument false outside design mode
			// because m_InUpdate was just raised.
			_VCL_InitializeDefaults( (root != null) ? (true) : (false), false );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
    }

	public AVILogger( bool FormInitSection ): base( FormInitSection )
	{
		try
		{
			_VCL_InitializeDefaults( FormInitSection, false );
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}

	public AVILogger( System.ComponentModel.IContainer container ) : base( container )
    {
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( (container != null) ? (true) : (false), false );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
    }

    public AVILogger( System.ComponentModel.IComponent root ) : base( root )
    {
		try
		{
			++m_InUpdate;
			_VCL_InitializeDefaults( (root != null) ? (true) : (false), false );
			--m_InUpdate;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
    }

    public AVILogger( int _a_handle_ ) : base( 0x64 )
    {
		try
		{
			_VCL_InitializeDefaults( false, true );
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
    }

    public AVILogger() : base( 0x64 )
    {
		try
		{
			_VCL_InitializeDefaults( false, false );
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
    }
    protected override void Dispose( bool disposing )
    {
		if( disposing )
		{
			try
			{
				// Managed cleanup runs once under m_IsDisposed. It clears the native Error
				// registration and disposes both children, and the finally block still calls
				// base.Dispose(true) if any step throws.
				if( ! m_IsDisposed )
				{
					if( __VCL_TMP_Storage__ != null )
					{
						(__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
					}

					__m_VCL_OnErrorDispatch.ClearReff( Get_Own_Handle(), "OnError" );

					if( __m_VCL_Compression != null )
						__m_VCL_Compression.Dispose();

					if( __m_VCL_AudioCompression != null )
						__m_VCL_AudioCompression.Dispose();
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

    private VideoCompression __m_VCL_Compression;
    private Ixvotix.AudioLab.AudioCompression __m_VCL_AudioCompression;
}
////////////////////////////////////////////////////////////////////////////////
}
