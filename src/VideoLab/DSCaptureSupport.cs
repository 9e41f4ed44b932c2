/*
 * Wraps two native capture-device property sets, audio preview and digital video (DV) device
 * control, as designer property objects, plus an event-args type that carries a caption string.
 * Each wrapper keeps its settable values in one of two places. While a private nested storage
 * object exists, reads and writes go to it. With no storage and a nonzero own handle, they go
 * through native calls. VCL_PopulateStorage switches a wrapper into storage mode, and
 * VCL_PopulateFromStorage pushes the assigned values onto the handle and drops the storage, so
 * values set before a native object exists reach it once one does.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using Ixvotix.VideoLab.Native;

using Ixvotix.Design.VideoLabBasic;

namespace Ixvotix.VideoLab
{
    /// <summary>
    /// Enabled goes through the generic native integer property named "Enabled", while Balance and
    /// Volume go through dedicated native getter and setter calls on the own handle.
    /// </summary>
    [Description( "Audio Preview settings class." )]
    [ToolboxItem(false)]
	public class DSAudioPreview : Vcl.VclProperty
	{
			
		/// <summary>
		/// True while values live in the private storage object rather than on the native object.
		/// </summary>
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>
		/// Switches to storage mode. When storage is created while a handle exists, the current
		/// native values are snapshotted into it so they survive until VCL_PopulateFromStorage. An
		/// existing storage object is kept as it is.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				__T_VCL_TMP_STORAGE__ tempStorage = new __T_VCL_TMP_STORAGE__();
				// The values are read back only when this object owns a handle. Otherwise the fields
				// stay unassigned.
				if( Get_Own_Handle() != 0 )
				{
					tempStorage.Enabled.Set( Enabled );
					tempStorage.Balance.Set( Balance );
					tempStorage.Volume.Set( Volume );
				}

				// Storage is assigned only after the reads above. The getters read from storage
				// whenever it is non-null, so assigning it earlier would make them return the
				// empty storage's values instead of the native ones.
				__VCL_TMP_Storage__ = tempStorage;
			}
				
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			// Storage is replayed only when a handle exists. Without one, the storage stays, so
			// nothing that was set is lost.
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ tempStorage = __VCL_TMP_Storage__;
				// Storage is cleared before replaying, so each setter below sees null storage and
				// a nonzero handle and writes to the native object rather than back into storage.
				__VCL_TMP_Storage__ = null;

				// Unassigned slots are skipped and their native values are left untouched; if only
				// Volume was set before the handle existed, only SetVolume runs.
				if( tempStorage.Enabled.IsAssigned() )
					Enabled = tempStorage.Enabled.Get();
				if( tempStorage.Balance.IsAssigned() )
					Balance = tempStorage.Balance.Get();
				if( tempStorage.Volume.IsAssigned() )
					Volume = tempStorage.Volume.Get();
			}

			base.VCL_PopulateFromStorage();
		}
		
		[Editor(typeof(LocalPropertyEditor), typeof(UITypeEditor))]
		[Description("Enables/disables the audio preview.")]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(true)]
		
		
		public bool Enabled
		{
			// Storage takes precedence over the handle; with neither, the result is false.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return  __VCL_TMP_Storage__.Enabled.Get();
					
				// A nonzero native integer property is read as true.
				if( Get_Own_Handle() != 0 )
					return ( Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0);
				
				return default( bool );
			}
			set
			{
				// With no handle, storage is created on the first write, so the value is kept
				// until VCL_PopulateFromStorage replays it.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
						
				// With a handle and no storage, the write goes straight to the native property,
				// with true sent as 1 and false as 0.
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Enabled.Set( value );
				else
					Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", ( value == true ) ? 1 : 0 );
			}
		}				
		
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Description("Specifies the device Balance.")]		
		public int Balance
		{
			// Uses the same storage-first order as Enabled and reads through GetBalance on the own
			// handle; with neither storage nor handle it returns 0.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Balance.Get();
				else
					if( Get_Own_Handle() != 0 )
						return TALDSAudioPreview.GetBalance( Get_Own_Handle());
				
				return default( int );
			}
			set
			{

				// A write made before any handle exists creates storage, just as the Enabled
				// setter does.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
						
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Balance.Set( value );
				else
					TALDSAudioPreview.SetBalance( Get_Own_Handle(), value );
				
				
						}
		}	
		
		
		[Browsable(false)]
		[Description("Specifies the device volume.")]		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		
		public int Volume
		{
			// Storage first, then GetVolume on the own handle, otherwise 0.
			get
			{
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Volume.Get();
				else
					if( Get_Own_Handle() != 0 )
						return TALDSAudioPreview.GetVolume( Get_Own_Handle());
				
				return default( int );
			}
			set
			{

				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
						
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Volume.Set( value );
				else
					TALDSAudioPreview.SetVolume( Get_Own_Handle(), value );
				
				
						}
		}	
		
		

		
		
		
		
		/// <summary>
		/// Drops the storage without replaying it, so any values held only in storage are
		/// discarded.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
		    if( __VCL_TMP_Storage__ != null )
		    {
		        __VCL_TMP_Storage__ = null;
		    }

			base.VCL_DestroyIntStorge();			
		}

		/// <summary>
		/// Creates no storage, so reads and writes go to the native object from the start whenever
		/// the own handle is nonzero.
		/// </summary>
		public DSAudioPreview( int handle ) :
			base( handle )
		{
		}

		/// <summary>
		/// Copy constructor. It starts in storage mode when the container does, then copies the
		/// other object's values through the setters, which route them either to storage or to the
		/// handle.
		/// </summary>
		public DSAudioPreview( Vcl.IVclContainer container, int handle, DSAudioPreview other ) :
            base( container, handle, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
				if( other == null )
					return;

				// When the other object is in storage mode, only its assigned slots are copied, so
				// values left unset there stay unset here too.
				if( other.__VCL_TMP_Storage__ != null )
				{					if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
						Enabled = other.__VCL_TMP_Storage__.Enabled.Get();		
					if( other.__VCL_TMP_Storage__.Balance.IsAssigned() )
						Balance = other.__VCL_TMP_Storage__.Balance.Get();		
					if( other.__VCL_TMP_Storage__.Volume.IsAssigned() )
						Volume = other.__VCL_TMP_Storage__.Volume.Get();		
					return;
				}

				// An other object with no handle has no native values to read, so nothing is
				// copied.
				if(( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ))
					return;
					
			        // Reads the other object's live native values through its getters.
			        Enabled = other.Enabled;
					Balance = other.Balance;
					Volume = other.Volume;

			}
			catch
			{
                // The partly constructed object is released through the base before the exception
                // propagates.
                base.Dispose( true );
                throw;
			}
		}
		
        /// <summary>
        /// Starts in storage mode only when the container is in storage mode.
        /// </summary>
        public DSAudioPreview( Vcl.IVclContainer container, int handle ) :
            base( container, handle )
		{
			try
			{

				if( container.Get_Has_Storage() == false )
					return;

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{

				base.Dispose( true );
				throw;

			}
		}
		
        /// <summary>
        /// Behaves like the handle-based copy constructor, but the base is given a property name
        /// instead of a handle.
        /// </summary>
        public DSAudioPreview( Vcl.IVclContainer container, string property_name, DSAudioPreview other ) :
            base( container, property_name, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
				if( other == null )
					return;

				if( other.__VCL_TMP_Storage__ != null )
				{					if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
						Enabled = other.__VCL_TMP_Storage__.Enabled.Get();		
					if( other.__VCL_TMP_Storage__.Balance.IsAssigned() )
						Balance = other.__VCL_TMP_Storage__.Balance.Get();		
					if( other.__VCL_TMP_Storage__.Volume.IsAssigned() )
						Volume = other.__VCL_TMP_Storage__.Volume.Get();		
					return;
				}

				if(( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ))
					return;
					
			        Enabled = other.Enabled;
					Balance = other.Balance;
					Volume = other.Volume;

			}
			catch
			{
                base.Dispose( true );
                throw;
			}
		}
		
        /// <summary>
        /// Storage is created only when the container has storage.
        /// </summary>
        public DSAudioPreview( Vcl.IVclContainer container, string property_name ) :
            base( container, property_name )
		{
			try
			{

				if( container.Get_Has_Storage() == false )
					return;

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{

				base.Dispose( true );
				throw;

			}
		}
		
        /// <summary>
        /// Storage follows the container's storage mode.
        /// </summary>
        public DSAudioPreview(Vcl.IVclContainer container) :
            base( container )
		{
			try
			{

				if( container.Get_Has_Storage() == false )
					return;

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{

				base.Dispose( true );
				throw;

			}
		}
		
        /// <summary>
        /// With no container or handle given, this form always starts in storage mode.
        /// </summary>
        public DSAudioPreview()
		{
			try
			{

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{

				base.Dispose( true );
				throw;

			}
		}
		
    	void DisposeEvents()
		{

			
			if( m_IsDisposed )
				return;

		}
		
		/// <summary>
		/// With DisposeAll false, only the base runs. Otherwise DisposeEvents runs first, and the
		/// finally block makes sure base.Dispose(true) still runs if it throws.
		/// </summary>
		protected override void Dispose( bool DisposeAll )
		{
			if( DisposeAll == false )
			{
				base.Dispose( false );
				
				return;
			}

			try
			{
				DisposeEvents();
			}
			finally
			{
				base.Dispose( true );				
			}
			
		}		
		
		/// <summary>
		/// Holds one slot per settable property. Each slot tracks whether it was assigned, so the
		/// replay and copy paths can skip unset values.
		/// </summary>
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<bool> Enabled;
			public Vcl.VclTmpStorage<int> Balance;
			public Vcl.VclTmpStorage<int> Volume;
		}
		
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;				
	}
	
	/// <summary>
	/// Timecode, capability and transport members call the native object directly with the own
	/// handle and have no storage fallback; only Mode goes through storage.
	/// </summary>
	[ToolboxItem(false)]
	[Description("Digital Video (DV) device control properties class.")]
	public class DSDigitalVideo : Vcl.VclProperty
	{
			
		public override bool Get_Has_Storage()
		{
			return __VCL_TMP_Storage__ != null;
		}

		/// <summary>
		/// Unlike the audio preview, this does not copy the current native mode into storage, so
		/// Mode is replayed only if it is set again while in storage.
		/// </summary>
		public override void VCL_PopulateStorage( bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				
			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override void VCL_PopulateFromStorage()
		{
			if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
			{
				__T_VCL_TMP_STORAGE__ tempStorage = __VCL_TMP_Storage__;
				// Cleared first so that the Mode setter below writes to the handle rather than
				// back into storage.
				__VCL_TMP_Storage__ = null;
				if( tempStorage.Mode.IsAssigned() )
					Mode = tempStorage.Mode.Get();
			}

			base.VCL_PopulateFromStorage();
		}
		
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Description("Returns the current hour recorded or played.")]
		
		public uint Hours
		{
			// The native value is cast to unsigned; Minutes, Seconds and Frame follow the same
			// direct pattern.
			get
			{
				return (uint)TVLDSDigitalVideo.GetHours( Get_Own_Handle() );
			}

		}
		
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Description("Returns the current minute recorded or played.")]
		
		public uint Minutes
		{
			get
			{
				return (uint)TVLDSDigitalVideo.GetMinutes( Get_Own_Handle() );
			}

		}
		
		
		[Description("Returns the current second recorded or played.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		
		public uint Seconds
		{
			get
			{
				return (uint)TVLDSDigitalVideo.GetSeconds( Get_Own_Handle() );
			}

		}
		
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Description("Returns the current frame recorded or played in the current second.")]		
		
		public uint Frame
		{
			get
			{
				return (uint)TVLDSDigitalVideo.GetFrame( Get_Own_Handle() );
			}

		}
		
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Description("Time-stamping is supported by the device.")]		
		
		public bool TimestampSuported
		{
			get
			{
				// Passes the native result through a bool cast with no storage fallback.
				return (bool)( TVLDSDigitalVideo.GetTimestampSuported( Get_Own_Handle() ) );
			}				
		}
		
		
		[Description("Digital Video (DV) interface is supported on this device.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		
		public bool Suported
		{
			get
			{
				return (bool)( TVLDSDigitalVideo.GetSuported( Get_Own_Handle() ) );
			}
			
		}
		
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Description("Current DV device mode.")]
		
		public DSDigitalVideoMode Mode
		{
			// With no handle, the mode is held in storage.
			get
			{
				// Storage takes precedence; with neither storage nor handle, the result is the
				// enum's default value.
				if( __VCL_TMP_Storage__ != null )
					return __VCL_TMP_Storage__.Mode.Get();

				if( Get_Own_Handle() != 0 )
					return TVLDSDigitalVideo.GetMode( Get_Own_Handle() );

				return default( DSDigitalVideoMode );
			}
			set
			{
				// Writes made while there is no handle create storage and are kept there until
				// VCL_PopulateFromStorage.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}
						
				if( __VCL_TMP_Storage__ != null )
					__VCL_TMP_Storage__.Mode.Set( value );
				else
					TVLDSDigitalVideo.SetMode( Get_Own_Handle(), value );
			}
		}				
		
		
		/// <summary>
		/// Each transport command below passes the own handle straight to its native call and
		/// returns the result as a bool, without checking storage or the handle first.
		/// </summary>
		public bool Play()
		{
		    return (bool)TVLDSDigitalVideo.Play( Get_Own_Handle() );
		}

		
		public bool Stop()
		{
		    return (bool)TVLDSDigitalVideo.Stop( Get_Own_Handle() );
		}

		
		public bool Pause()
		{
		    return (bool)TVLDSDigitalVideo.Pause( Get_Own_Handle() );
		}

		
		public bool Resume()
		{
		    return (bool)TVLDSDigitalVideo.Resume( Get_Own_Handle() );
		}

		
		public bool FastForward()
		{
		    return (bool)TVLDSDigitalVideo.FastForward( Get_Own_Handle() );
		}

		
		public bool Rewind()
		{
		    return (bool)TVLDSDigitalVideo.Rewind( Get_Own_Handle() );
		}

		
		public bool StepForward()
		{
		    return (bool)TVLDSDigitalVideo.StepForward( Get_Own_Handle() );
		}

		
		public bool StepBackward()
		{
		    return (bool)TVLDSDigitalVideo.StepBackward( Get_Own_Handle() );
		}

		
		public bool StartRecord()
		{
		    return (bool)TVLDSDigitalVideo.StartRecord( Get_Own_Handle() );
		}

		
		public bool PauseRecord()
		{
		    return (bool)TVLDSDigitalVideo.PauseRecord( Get_Own_Handle() );
		}

		
		public bool RecordFrame()
		{
		    return (bool)TVLDSDigitalVideo.RecordFrame( Get_Own_Handle() );
		}

		
		public bool Eject()
		{
		    return (bool)TVLDSDigitalVideo.Eject( Get_Own_Handle() );
		}

		
		
		
		
		/// <summary>
		/// Discards the stored Mode without applying it to the device.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
		    if( __VCL_TMP_Storage__ != null )
		    {
		        __VCL_TMP_Storage__ = null;
		    }

			base.VCL_DestroyIntStorge();			
		}

		public DSDigitalVideo( int handle ) :
			base( handle )
		{
		}

		/// <summary>
		/// Copies only Mode, the one stored property; the timecode and capability values stay on
		/// the native side.
		/// </summary>
		public DSDigitalVideo( Vcl.IVclContainer container, int handle, DSDigitalVideo other ) :
            base( container, handle, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
				if( other == null )
					return;

				// An unassigned Mode in the other object's storage is not copied.
				if( other.__VCL_TMP_Storage__ != null )
				{					if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
						Mode = other.__VCL_TMP_Storage__.Mode.Get();		
					return;
				}

				if(( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ))
					return;
					
					Mode = other.Mode;

			}
			catch
			{
                base.Dispose( true );
                throw;
			}
		}
		
        public DSDigitalVideo( Vcl.IVclContainer container, int handle ) :
            base( container, handle )
		{
			try
			{

				if( container.Get_Has_Storage() == false )
					return;

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{

				base.Dispose( true );
				throw;

			}
		}
		
        /// <summary>
        /// Behaves like the handle-based copy constructor, but the base is given a property name.
        /// </summary>
        public DSDigitalVideo( Vcl.IVclContainer container, string property_name, DSDigitalVideo other ) :
            base( container, property_name, other )
		{
			try
			{
				if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
				if( other == null )
					return;

				if( other.__VCL_TMP_Storage__ != null )
				{					if( other.__VCL_TMP_Storage__.Mode.IsAssigned() )
						Mode = other.__VCL_TMP_Storage__.Mode.Get();		
					return;
				}

				if(( other.Get_Has_Storage() == false ) && ( other.Get_Own_Handle() == 0 ))
					return;
					
					Mode = other.Mode;

			}
			catch
			{
                base.Dispose( true );
                throw;
			}
		}
		
        public DSDigitalVideo( Vcl.IVclContainer container, string property_name ) :
            base( container, property_name )
		{
			try
			{

				if( container.Get_Has_Storage() == false )
					return;

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{

				base.Dispose( true );
				throw;

			}
		}
		
        public DSDigitalVideo(Vcl.IVclContainer container) :
            base( container )
		{
			try
			{

				if( container.Get_Has_Storage() == false )
					return;

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{

				base.Dispose( true );
				throw;

			}
		}
		
        /// <summary>
        /// With no container or handle given, this form always starts in storage mode.
        /// </summary>
        public DSDigitalVideo()
		{
			try
			{

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			}
			catch
			{

				base.Dispose( true );
				throw;

			}
		}
		
    	void DisposeEvents()
		{

			
			if( m_IsDisposed )
				return;

		}
		
		/// <summary>
		/// The finally block makes sure base.Dispose(true) runs even if DisposeEvents throws.
		/// </summary>
		protected override void Dispose( bool DisposeAll )
		{
			if( DisposeAll == false )
			{
				base.Dispose( false );
				
				return;
			}

			try
			{
				DisposeEvents();
			}
			finally
			{
				base.Dispose( true );				
			}
			
		}		
		
		class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<DSDigitalVideoMode> Mode;			
		}
		
		private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;				
	}
	
	
	/// <summary>
	/// Carries the string argument of the native raw caption event; _OnRawCaptionData_ builds it
	/// from that argument.
	/// </summary>
	public class OnRawCaptionDataArgs : System.EventArgs
	{
		string _m_Value;
		
        public string Value { get { return _m_Value; } }
		
    	public OnRawCaptionDataArgs( 
			string _a_Value
		)
        {

			_m_Value = _a_Value;

        }		
	}
}
