/*
 * Exposes TV tuner settings as designer-visible properties backed either by a pending store or by
 * native tuner calls on the object's own handle. Each read/write property reads the store when one
 * exists, else the native object when the handle is nonzero, else a default. Writes go to the
 * store whenever one exists or the handle is zero. VCL_PopulateStorage snapshots live values into
 * a new store, and VCL_PopulateFromStorage detaches it and replays only the values that were set.
 * Constructors create the store according to the container and can copy another tuner's values,
 * while the read-only properties and StoreAutoTune always call native code.
 */
namespace Ixvotix.VideoLab
{
	[System.ComponentModel.Description("TV Tuner properties class.")]
	[System.ComponentModel.ToolboxItem(false)]
	public partial class DSTVTuner : Vcl.VclProperty
{
	/// <summary>
	/// Pending values for the eight settable properties. Each slot records through IsAssigned
	/// whether it was set, so only set slots are replayed or copied, and unset ones leave the
	/// native object as it is.
	/// </summary>
	private class __T_VCL_TMP_STORAGE__
	{
		public Vcl.VclTmpStorage<DSTVFormat> Format;
		public Vcl.VclTmpStorage<int> Channel;
		public Vcl.VclTmpStorage<int> CountryCode;
		public Vcl.VclTmpStorage<int> TuningSpace;
		public Vcl.VclTmpStorage<int> InputIndex;
		public Vcl.VclTmpStorage<bool> UseCurrent;
		public Vcl.VclTmpStorage<DSTVInputType> InputType;
		public Vcl.VclTmpStorage<DSTVMode> Mode;
	}

	/// <summary>
	/// True while values are held in the pending store instead of being passed to native code. The
	/// copy constructors test this on the source tuner, and the other constructors test the
	/// container's version.
	/// </summary>
	override public bool Get_Has_Storage()
	{
		return ( __VCL_TMP_Storage__ != null );
	}

	/// <summary>
	/// When no store exists, builds one and, if a native object is attached, fills every slot from
	/// its current values; with handle zero the new store starts empty. An existing store is kept
	/// untouched, so a second call never overwrites pending values.
	/// </summary>
	override public void VCL_PopulateStorage( bool InvalidateHandle )
	{
		if( __VCL_TMP_Storage__ == null )
		{
			var TempStorage = new __T_VCL_TMP_STORAGE__();
			if( Get_Own_Handle() != 0 )
			{
				TempStorage.Format.Set( this.Format );
				TempStorage.Channel.Set( this.Channel );
				TempStorage.CountryCode.Set( this.CountryCode );
				TempStorage.TuningSpace.Set( this.TuningSpace );
				TempStorage.InputIndex.Set( this.InputIndex );
				TempStorage.UseCurrent.Set( this.UseCurrent );
				TempStorage.InputType.Set( this.InputType );
				TempStorage.Mode.Set( this.Mode );
			}
			// The store is attached only after all eight reads. While the field is still null the
			// getters go to native code, whereas attaching it first would make them read back the
			// empty slots.
			__VCL_TMP_Storage__ = TempStorage;
		}
		// InvalidateHandle is not used in this override and is only forwarded to the base class.
		base.VCL_PopulateStorage( InvalidateHandle );
	}

	/// <summary>
	/// Applies pending values to the native object once it has a handle. With no handle or no store
	/// nothing is applied, and any store stays in place for a later call.
	/// </summary>
	override public void VCL_PopulateFromStorage()
	{
		if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
		{
			var TempStorage = __VCL_TMP_Storage__;
			// The field is cleared before the setters run so each setter sees no store and a
			// nonzero handle and therefore calls native code; leaving it set would only write the
			// values back into the same store. Example: after Channel = 5 was set on a handle-less
			// tuner, this path ends in a native SetChannel call with 5, while an unset Format slot
			// leaves the device's format unchanged.
			__VCL_TMP_Storage__ = null;

			if( TempStorage.Format.IsAssigned() )
				this.Format = TempStorage.Format.Get();

			if( TempStorage.Channel.IsAssigned() )
				this.Channel = TempStorage.Channel.Get();

			if( TempStorage.CountryCode.IsAssigned() )
				this.CountryCode = TempStorage.CountryCode.Get();

			if( TempStorage.TuningSpace.IsAssigned() )
				this.TuningSpace = TempStorage.TuningSpace.Get();

			if( TempStorage.InputIndex.IsAssigned() )
				this.InputIndex = TempStorage.InputIndex.Get();

			if( TempStorage.UseCurrent.IsAssigned() )
				this.UseCurrent = TempStorage.UseCurrent.Get();

			if( TempStorage.InputType.IsAssigned() )
				this.InputType = TempStorage.InputType.Get();

			if( TempStorage.Mode.IsAssigned() )
				this.Mode = TempStorage.Mode.Get();

			// The detached store is disposed only if it implements IDisposable; either way this
			// object no longer references it.
			if( TempStorage is System.IDisposable ) (TempStorage as System.IDisposable).Dispose();

		}
		
		base.VCL_PopulateFromStorage();
	}

	[System.ComponentModel.DefaultValue(  DSTVFormat.pction_any  )]
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Format of the signal - PAL, SECAM, NTSC etc.")]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public DSTVFormat Format
	{
		get
		{
			// The pending store wins over the native object even when a handle exists, so a value
			// set before VCL_PopulateFromStorage is what callers see until it is applied.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Format.Get();

			if(Get_Own_Handle() != 0 )
				return  Ixvotix.VideoLab.Native.TVLDSTVTuner.GetFormat( Get_Own_Handle() );

			// Fallback when there is neither store nor handle; it matches the DefaultValue
			// attribute above.
			return  DSTVFormat.pction_any;
		}
		set
		{
			// A write with no handle and no store creates the store, so a later read returns the
			// written value instead of the default. With a handle and no store, the value goes
			// straight to native SetFormat.
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// When a store exists it takes the value even if a handle is also present, so the
			// write is deferred until VCL_PopulateFromStorage.
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Format.Set( value );
			else
				Ixvotix.VideoLab.Native.TVLDSTVTuner.SetFormat( Get_Own_Handle(), value );
		}

	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("TV Channel.")]
	[System.ComponentModel.DefaultValue(  1  )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public int Channel
	{
		get
		{
			
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Channel.Get();

			if(Get_Own_Handle() != 0 )
				return  Ixvotix.VideoLab.Native.TVLDSTVTuner.GetChannel( Get_Own_Handle() );

			// Same order as Format: store first, then the native getter, then this default of 1,
			// which matches the DefaultValue attribute.
			return  1;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Channel.Set( value );
			else
				Ixvotix.VideoLab.Native.TVLDSTVTuner.SetChannel( Get_Own_Handle(), value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Country/region code to establish the frequency to use.")]
	[System.ComponentModel.DefaultValue(  1  )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public int CountryCode
	{
		get
		{
			
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.CountryCode.Get();

			if(Get_Own_Handle() != 0 )
				return  Ixvotix.VideoLab.Native.TVLDSTVTuner.GetCountryCode( Get_Own_Handle() );

			return  1;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.CountryCode.Set( value );
			else
				Ixvotix.VideoLab.Native.TVLDSTVTuner.SetCountryCode( Get_Own_Handle(), value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Tuning space for the TV Tuner.")]
	[System.ComponentModel.DefaultValue(  1  )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public int TuningSpace
	{
		get
		{
			
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.TuningSpace.Get();

			if(Get_Own_Handle() != 0 )
				return  Ixvotix.VideoLab.Native.TVLDSTVTuner.GetTuningSpace( Get_Own_Handle() );

			return  1;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.TuningSpace.Set( value );
			else
				Ixvotix.VideoLab.Native.TVLDSTVTuner.SetTuningSpace( Get_Own_Handle(), value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Hardware tuner input connection.")]
	[System.ComponentModel.DefaultValue(  1  )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public int InputIndex
	{
		get
		{
			
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.InputIndex.Get();

			if(Get_Own_Handle() != 0 )
				return  Ixvotix.VideoLab.Native.TVLDSTVTuner.GetInputIndex( Get_Own_Handle() );

			return  1;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.InputIndex.Set( value );
			else
				Ixvotix.VideoLab.Native.TVLDSTVTuner.SetInputIndex( Get_Own_Handle(), value );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Use the current settings(Do not change the device).")]
	[System.ComponentModel.DefaultValue(true)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public bool UseCurrent
	{
		get
		{
			
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.UseCurrent.Get();

			// Unlike the other settings, UseCurrent goes through the generic integer property
			// access by name on Get_VCL_Handle, although the guard checks Get_Own_Handle. Any
			// nonzero integer reads as true.
			if(Get_Own_Handle() != 0 )
				return  ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "UseCurrent" ) != 0 );

			return  true;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.UseCurrent.Set( value );
			else
				Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "UseCurrent", ( value ? 1 : 0 ) );
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Tuner input type (cable or antenna).")]
	[System.ComponentModel.DefaultValue(  DSTVInputType.pction_cable  )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public DSTVInputType InputType
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.InputType.Get();

			if(Get_Own_Handle() != 0 )
				return  Ixvotix.VideoLab.Native.TVLDSTVTuner.GetInputType( Get_Own_Handle() );

			return  DSTVInputType.pction_cable;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.InputType.Set( value );
			else
				Ixvotix.VideoLab.Native.TVLDSTVTuner.SetInputType( Get_Own_Handle(), value );
		}

	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.Description("Specifies the TV Tuner mode (TV, FM Radio, AM Radio or Satellite ).")]
	[System.ComponentModel.DefaultValue(  DSTVMode.pction_tv  )]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
	[System.ComponentModel.Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	public DSTVMode Mode
	{
		get
		{
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Mode.Get();

			if(Get_Own_Handle() != 0 )
				return  Ixvotix.VideoLab.Native.TVLDSTVTuner.GetMode( Get_Own_Handle() );

			return  DSTVMode.pction_tv;
		}
		set
		{
			if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Mode.Set( value );
			else
				Ixvotix.VideoLab.Native.TVLDSTVTuner.SetMode( Get_Own_Handle(), value );
		}

	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	[System.ComponentModel.Description("Number of TV sources plugged into the tuner filter.")]
	public int InputCount
	{
		get
		{
			
			// The read-only properties neither consult the store nor check the handle. The value
			// of Get_Own_Handle, which may be zero, is passed straight to the native call.
			return Ixvotix.VideoLab.Native.TVLDSTVTuner.GetInputCount( Get_Own_Handle() );
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	[System.ComponentModel.Description("Available TV formats - PAL, SECAM, NTSC etc.")]
	public DSTVFormats AvailableFormats
	{
		get
		{
			
			return Ixvotix.VideoLab.Native.TVLDSTVTuner.GetAvailableFormats( Get_Own_Handle() );
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	[System.ComponentModel.Description("The highest channels available.")]
	public int ChannelMax
	{
		get
		{
			
			return Ixvotix.VideoLab.Native.TVLDSTVTuner.GetChannelMax( Get_Own_Handle() );
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	[System.ComponentModel.Description("The lowest channels available.")]
	public int ChannelMin
	{
		get
		{
			
			return Ixvotix.VideoLab.Native.TVLDSTVTuner.GetChannelMin( Get_Own_Handle() );
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	[System.ComponentModel.Description("Tuning audio frequency.")]
	public int AudioFrequency
	{
		get
		{
			
			return Ixvotix.VideoLab.Native.TVLDSTVTuner.GetAudioFrequency( Get_Own_Handle() );
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	[System.ComponentModel.Description("Tuning video frequency.")]
	public int VideoFrequency
	{
		get
		{
			
			return Ixvotix.VideoLab.Native.TVLDSTVTuner.GetVideoFrequency( Get_Own_Handle() );
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	[System.ComponentModel.Description("Returns the available TV Tuner modes (TV, FM Radio, AM Radio or Satellite ).")]
	public DSTVModes AvailableModes
	{
		get
		{
			
			return Ixvotix.VideoLab.Native.TVLDSTVTuner.GetAvailableModes( Get_Own_Handle() );
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
	[System.ComponentModel.Description("TV Tuner is available.")]
	public bool Available
	{
		get
		{
			
			return Ixvotix.VideoLab.Native.TVLDSTVTuner.GetAvailable( Get_Own_Handle() );
		}
	}

	/// <summary>
	/// Issues the native call on the current handle directly and ignores the pending store, so
	/// values still held there are not applied first.
	/// </summary>
	public void StoreAutoTune()
	{
		
		Ixvotix.VideoLab.Native.TVLDSTVTuner.StoreAutoTune( Get_Own_Handle() );
	}

    /// <summary>
    /// Drops the pending store without applying it, disposing it first if it implements
    /// IDisposable, then calls the base version.
    /// </summary>
    override public void VCL_DestroyIntStorge()
    {
		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is System.IDisposable ) (__VCL_TMP_Storage__ as System.IDisposable).Dispose();
			__VCL_TMP_Storage__ = null;
		}
		base.VCL_DestroyIntStorge();
    }

    #region Constructor
	/// <summary>
	/// Creates no store here, so property writes go straight to native code unless Get_Own_Handle
	/// is zero, in which case the first write creates a store.
	/// </summary>
	public DSTVTuner( System.Int32 handle ) : base( handle )
	{
	}
	/// <summary>
	/// Copy constructor: makes a store when the container uses one, then copies the source tuner's
	/// settings through the property setters. Those setters put the values in this store or in
	/// native code by the usual rules.
	/// </summary>
	public DSTVTuner( Vcl.IVclContainer container, int handle, DSTVTuner other  ) : base( container, handle, other )
	{
		// Stays true until a path completes. If anything throws first, the finally block disposes
		// the base part and the exception still propagates.
		bool WasException = true;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
			{
				WasException = false;
				return;
			}

			// A source with a store contributes only its assigned slots, so settings it never set
			// are not copied onto this tuner.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Format.IsAssigned() )
					this.Format = other.__VCL_TMP_Storage__.Format.Get();

				if( other.__VCL_TMP_Storage__.Channel.IsAssigned() )
					this.Channel = other.__VCL_TMP_Storage__.Channel.Get();

				if( other.__VCL_TMP_Storage__.CountryCode.IsAssigned() )
					this.CountryCode = other.__VCL_TMP_Storage__.CountryCode.Get();

				if( other.__VCL_TMP_Storage__.TuningSpace.IsAssigned() )
					this.TuningSpace = other.__VCL_TMP_Storage__.TuningSpace.Get();

				if( other.__VCL_TMP_Storage__.InputIndex.IsAssigned() )
					this.InputIndex = other.__VCL_TMP_Storage__.InputIndex.Get();

				if( other.__VCL_TMP_Storage__.UseCurrent.IsAssigned() )
					this.UseCurrent = other.__VCL_TMP_Storage__.UseCurrent.Get();

				if( other.__VCL_TMP_Storage__.InputType.IsAssigned() )
					this.InputType = other.__VCL_TMP_Storage__.InputType.Get();

				if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
					this.Mode = other.__VCL_TMP_Storage__.Mode.Get();

				WasException = false;
				return;
			}

			// A source with neither store nor handle would only report defaults, so nothing is
			// copied and this tuner keeps its own state.
			if( ( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ) )
			{
				WasException = false;
				return;
			}

			// Reached when the source has no store but a nonzero handle, so its getters read
			// native values; all eight are written through this tuner's setters.
			Format = other.Format;

			Channel = other.Channel;

			CountryCode = other.CountryCode;

			TuningSpace = other.TuningSpace;

			InputIndex = other.InputIndex;

			UseCurrent = other.UseCurrent;

			InputType = other.InputType;

			Mode = other.Mode;

			WasException = false;
		}
		finally
		{
			// Only base.Dispose is called here, not this class's Dispose override, so
			// Internal_Dispose does not run for a partly built tuner.
			if( WasException == true )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// A store is created only when the container reports having one, so values set on such a tuner
	/// are kept pending until VCL_PopulateFromStorage.
	/// </summary>
	public DSTVTuner( Vcl.IVclContainer container, System.Int32 handle  ) : base( container, handle )
	{
		bool WasException = true;
		try
		{
			if( container.Get_Has_Storage() == false )
			{
				WasException = false;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			WasException = false;
		}
		finally
		{
			if( WasException == true )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Same copy logic as the handle-based copy constructor, with the base built from a property
	/// name instead of a handle.
	/// </summary>
	public DSTVTuner( Vcl.IVclContainer container, string  property_name, DSTVTuner other ) : base( container, property_name, other )
	{
		bool WasException = true;
		try
		{
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			if( other == null )
			{
				WasException = false;
				return;
			}

			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Format.IsAssigned() )
					this.Format = other.__VCL_TMP_Storage__.Format.Get();

				if( other.__VCL_TMP_Storage__.Channel.IsAssigned() )
					this.Channel = other.__VCL_TMP_Storage__.Channel.Get();

				if( other.__VCL_TMP_Storage__.CountryCode.IsAssigned() )
					this.CountryCode = other.__VCL_TMP_Storage__.CountryCode.Get();

				if( other.__VCL_TMP_Storage__.TuningSpace.IsAssigned() )
					this.TuningSpace = other.__VCL_TMP_Storage__.TuningSpace.Get();

				if( other.__VCL_TMP_Storage__.InputIndex.IsAssigned() )
					this.InputIndex = other.__VCL_TMP_Storage__.InputIndex.Get();

				if( other.__VCL_TMP_Storage__.UseCurrent.IsAssigned() )
					this.UseCurrent = other.__VCL_TMP_Storage__.UseCurrent.Get();

				if( other.__VCL_TMP_Storage__.InputType.IsAssigned() )
					this.InputType = other.__VCL_TMP_Storage__.InputType.Get();

				if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
					this.Mode = other.__VCL_TMP_Storage__.Mode.Get();

				WasException = false;
				return;
			}

			if( ( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ) )
			{
				WasException = false;
				return;
			}

			Format = other.Format;

			Channel = other.Channel;

			CountryCode = other.CountryCode;

			TuningSpace = other.TuningSpace;

			InputIndex = other.InputIndex;

			UseCurrent = other.UseCurrent;

			InputType = other.InputType;

			Mode = other.Mode;

			WasException = false;
		}
		finally
		{
			if( WasException == true )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Creates a store only when the container reports having one; otherwise writes go to native
	/// code whenever the handle is nonzero.
	/// </summary>
	public DSTVTuner( Vcl.IVclContainer container, string  property_name ) : base( container, property_name )
	{
		bool WasException = true;
		try
		{
			if( container.Get_Has_Storage() == false )
			{
				WasException = false;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			WasException = false;
		}
		finally
		{
			if( WasException == true )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Same rule as the other container constructors: the container's Get_Has_Storage alone decides
	/// whether a store is created.
	/// </summary>
	public DSTVTuner( Vcl.IVclContainer container ) : base( container )
	{
		bool WasException = true;
		try
		{
			if( container.Get_Has_Storage() == false )
			{
				WasException = false;
				return;
			}

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			WasException = false;
		}
		finally
		{
			if( WasException == true )
				base.Dispose( true );
		}
	}
	/// <summary>
	/// Always starts with an empty store, so every value set is held until VCL_PopulateFromStorage
	/// applies it. Example: setting Mode after new DSTVTuner() leaves Mode assigned and the other
	/// seven slots unset, so only Mode would later be replayed.
	/// </summary>
	public DSTVTuner() : base()
	{
		bool WasException = true;
		try
		{

			__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			WasException = false;
		}
		finally
		{
			if( WasException == true )
				base.Dispose( true );
		}
	}
    #endregion Constructor

    #region Dispose

	/// <summary>
	/// Disposes the store if it implements IDisposable, unless m_IsDisposed is already set. The
	/// field itself is left as it is.
	/// </summary>
	void Internal_Dispose()
	{
		if( m_IsDisposed ) return;

		if( __VCL_TMP_Storage__ != null )
		{
			if( __VCL_TMP_Storage__ is System.IDisposable ) (__VCL_TMP_Storage__ as System.IDisposable).Dispose();
		}

	}

	/// <summary>
	/// Managed disposal runs Internal_Dispose and then the base disposal inside finally, so the
	/// base still runs if Internal_Dispose throws. The unmanaged path touches only the base.
	/// </summary>
	override protected void Dispose( bool Managed )
	{
		if( Managed )
			try
			{
				Internal_Dispose();
			}
			finally
			{
				base.Dispose( true );
			}
		else
			base.Dispose( false );
	}
	#endregion Dispose
	/// <summary>
	/// Null means settings go to native code through the handle; non-null means writes are held
	/// here. It is created by the setters, the constructors and VCL_PopulateStorage, and cleared by
	/// VCL_PopulateFromStorage and VCL_DestroyIntStorge.
	/// </summary>
	private DSTVTuner.__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
  }

}
