// Stand-in for the native engine's capture entry points (DirectShow capture, driver capture and
// their settings): they act on NativeEngine's table. Calls are recorded on the object; the state
// they change is kept in its properties. Sub-objects (aspect ratio, interlacing, DV control, video
// modes, crossbar dialogs, mode items) are the object's sub-objects of that name.
using Vcl.Native;

namespace Ixvotix.VideoLab.Native
{
	/// <summary>
	/// Static entry points keep capture state in NativeEngine's table by handle: getters read a
	/// named property (an unset one reads 0, false or ""), setters write one, and actions record a
	/// call and return whether the handle exists. Each _LoagVCLLibrary_ declares starting values
	/// for a class, so it must run before objects are created and reaches only objects made
	/// afterwards. Sub-object getters return a child made on first use with class "Owner.Name",
	/// which is how the "TVLDSCapture.VideoSize" defaults apply; indexed "Item" children lose their
	/// digits and share one class. TVLDSCapture.Open sets Opened before recording the call, and
	/// TVLCapture.Open sets it after.
	/// </summary>
	public static class TVLDSCapture
	{
		public static void _LoagVCLLibrary_()
		{
			NativeEngine.Declare( "TVLDSCapture", "Enabled", 1, "VideoFormat", (int)VideoFormat.RGB, "DVResolution", (int)DSDVInResolution.dvresFull );
			NativeEngine.Declare( "TVLDSCapture.VideoSize", "Current", 1, "Width", 320, "Height", 240 );
			NativeEngine.Declare( "TVLDSCapture.FrameRate", "Current", 1 );
			NativeEngine.Declare( "TVLDSCapture.TVTuner", "Channel", 1, "CountryCode", 1, "TuningSpace", 1, "InputIndex", 1, "UseCurrent", 1 );
		}

		public static int GetAspectRatio( int h ) { return NativeEngine.GetChild( h, "AspectRatio" ); }
		public static int GetInterlacing( int h ) { return NativeEngine.GetChild( h, "Interlacing" ); }
		public static int GetVC_DigitalVideo( int h ) { return NativeEngine.GetChild( h, "DigitalVideo" ); }
		public static int GetVC_VideoModes( int h ) { return NativeEngine.GetChild( h, "VideoModes" ); }
		public static int GetVC_CrossbarDialogs( int h ) { return NativeEngine.GetChild( h, "CrossbarDialogs" ); }
		public static bool GetEnabled( int h ) { return NativeEngine.Get<bool>( h, "Enabled" ); }
		public static void SetEnabled( int h, bool value ) { NativeEngine.Set( h, "Enabled", value ? 1 : 0 ); }
		public static int GetHeight( int h ) { return NativeEngine.Get<int>( h, "Height" ); }
		public static int GetWidth( int h ) { return NativeEngine.Get<int>( h, "Width" ); }
		public static long GetFramePeriod( int h ) { return NativeEngine.Get<long>( h, "FramePeriod" ); }
		public static Ixvotix.AudioLab.WaveFormatExtensible GetWaveFormat( int h ) { return NativeEngine.Get<Ixvotix.AudioLab.WaveFormatExtensible>( h, "WaveFormat" ); }
		public static bool GetCCAvailable( int h ) { return NativeEngine.Get<bool>( h, "CCAvailable" ); }
		public static bool GetVC_Opened( int h ) { return NativeEngine.Get<bool>( h, "Opened" ); }
		public static void SetOpened( int h, bool value ) { NativeEngine.Set( h, "Opened", value ? 1 : 0 ); }
		public static DSCaptureDialogs GetVC_AvailableVideoDialogs( int h ) { return NativeEngine.Get<DSCaptureDialogs>( h, "AvailableVideoDialogs" ); }
		public static DSCaptureDialogs GetVC_AvailableAudioDialogs( int h ) { return NativeEngine.Get<DSCaptureDialogs>( h, "AvailableAudioDialogs" ); }
		public static bool Open( int h ) { SetOpened( h, true ); return NativeEngine.Call( h, "Open" ); }
		public static void Close( int h ) { NativeEngine.Call( h, "Close" ); SetOpened( h, false ); }
		public static void Start( int h ) { NativeEngine.Call( h, "Start" ); }
		public static void Stop( int h ) { NativeEngine.Call( h, "Stop" ); }
		public static bool ShowVideoDialog( int h, DSCaptureDialog dialog ) { return NativeEngine.Call( h, "ShowVideoDialog", (int)dialog ); }
		public static bool ShowAudioDialog( int h, Ixvotix.AudioLab.DSCaptureDialog dialog ) { return NativeEngine.Call( h, "ShowAudioDialog", (int)dialog ); }
	}

	public static class TVLCapture
	{
		public static void _LoagVCLLibrary_()
		{
			NativeEngine.Declare( "TVLCapture", "DriverIndex", 1, "FramesPerSecond", 15 );
			NativeEngine.Declare( "TVLCapture.VideoSize", "Current", 1, "Width", 320, "Height", 240 );
			NativeEngine.Declare( "TVLCapture.AudioFormat", "Current", 1, "BufferSize", 1024 );
		}

		public static bool GetEnabled( int h ) { return NativeEngine.Get<bool>( h, "Enabled" ); }
		public static void SetEnabled( int h, bool value ) { NativeEngine.Set( h, "Enabled", value ? 1 : 0 ); }
		public static bool GetVC_Opened( int h ) { return NativeEngine.Get<bool>( h, "Opened" ); }
		public static void SetOpened( int h, bool value ) { NativeEngine.Set( h, "Opened", value ? 1 : 0 ); }
		public static void ShowVideoSourceDialog( int h ) { NativeEngine.Call( h, "ShowVideoSourceDialog" ); }
		public static void ShowVideoFormatDialog( int h ) { NativeEngine.Call( h, "ShowVideoFormatDialog" ); }
		public static void Open( int h ) { NativeEngine.Call( h, "Open" ); SetOpened( h, true ); }
		public static void Close( int h ) { NativeEngine.Call( h, "Close" ); SetOpened( h, false ); }
		public static void Start( int h ) { NativeEngine.Call( h, "Start" ); }
		public static void Stop( int h ) { NativeEngine.Call( h, "Stop" ); }
	}

	public static class TVLDSDigitalVideo
	{
		public static uint GetHours( int h ) { return NativeEngine.Get<uint>( h, "Hours" ); }
		public static uint GetMinutes( int h ) { return NativeEngine.Get<uint>( h, "Minutes" ); }
		public static uint GetSeconds( int h ) { return NativeEngine.Get<uint>( h, "Seconds" ); }
		public static uint GetFrame( int h ) { return NativeEngine.Get<uint>( h, "Frame" ); }
		public static bool GetTimestampSuported( int h ) { return NativeEngine.Get<bool>( h, "TimestampSuported" ); }
		public static bool GetSuported( int h ) { return NativeEngine.Get<bool>( h, "Suported" ); }
		public static DSDigitalVideoMode GetMode( int h ) { return NativeEngine.Get<DSDigitalVideoMode>( h, "Mode" ); }
		public static void SetMode( int h, DSDigitalVideoMode value ) { NativeEngine.Set( h, "Mode", (int)value ); }

		// Transport commands are recorded; they succeed on a live object.
		public static bool Play( int h ) { return NativeEngine.Call( h, "Play" ); }
		public static bool Stop( int h ) { return NativeEngine.Call( h, "Stop" ); }
		public static bool Pause( int h ) { return NativeEngine.Call( h, "Pause" ); }
		public static bool Resume( int h ) { return NativeEngine.Call( h, "Resume" ); }
		public static bool FastForward( int h ) { return NativeEngine.Call( h, "FastForward" ); }
		public static bool Rewind( int h ) { return NativeEngine.Call( h, "Rewind" ); }
		public static bool StepForward( int h ) { return NativeEngine.Call( h, "StepForward" ); }
		public static bool StepBackward( int h ) { return NativeEngine.Call( h, "StepBackward" ); }
		public static bool StartRecord( int h ) { return NativeEngine.Call( h, "StartRecord" ); }
		public static bool PauseRecord( int h ) { return NativeEngine.Call( h, "PauseRecord" ); }
		public static bool RecordFrame( int h ) { return NativeEngine.Call( h, "RecordFrame" ); }
		public static bool Eject( int h ) { return NativeEngine.Call( h, "Eject" ); }
	}

	public static class TALDSAudioPreview
	{
		public static int GetBalance( int h ) { return NativeEngine.Get<int>( h, "Balance" ); }
		public static void SetBalance( int h, int value ) { NativeEngine.Set( h, "Balance", value ); }
		public static int GetVolume( int h ) { return NativeEngine.Get<int>( h, "Volume" ); }
		public static void SetVolume( int h, int value ) { NativeEngine.Set( h, "Volume", value ); }
	}

	public static class TVLVideoModes
	{
		public static int GetItem( int h, int index ) { return NativeEngine.GetChild( h, "Item" + index ); }
		public static int GetCount( int h ) { return NativeEngine.Get<int>( h, "Count" ); }
	}

	public static class TDSVLAudioCaptureDevice
	{
		/// <summary>Fills the list with the device names the engine holds ("Devices"); false when it holds none.</summary>
		public static bool GetDeviceList( int h, Vcl.Strings list )
		{
			string[] devices = NativeEngine.Get<string[]>( h, "Devices" );
			list.Clear();
			if( devices == null )
				return false;

			list.AddRange( devices );
			return true;
		}
	}

	public static class TVLDSIntegerAdjustmentProperty
	{
		public static int GetMin( int h ) { return NativeEngine.Get<int>( h, "Min" ); }
		public static int GetMax( int h ) { return NativeEngine.Get<int>( h, "Max" ); }
		public static int GetDelta( int h ) { return NativeEngine.Get<int>( h, "Delta" ); }
		public static int GetDefault( int h ) { return NativeEngine.Get<int>( h, "Default" ); }
		public static bool GetRangesSupported( int h ) { return NativeEngine.Get<bool>( h, "RangesSupported" ); }
		public static int GetValue( int h ) { return NativeEngine.Get<int>( h, "Value" ); }
		public static void SetValue( int h, int value ) { NativeEngine.Set( h, "Value", value ); }
	}

	public static class TVLDSBooleanAdjustmentProperty
	{
		public static bool GetValue( int h ) { return NativeEngine.Get<bool>( h, "Value" ); }
		public static void SetValue( int h, bool value ) { NativeEngine.Set( h, "Value", value ? 1 : 0 ); }
	}

	public static class TVLDSAdjustment
	{
		public static bool GetAvailable( int h ) { return NativeEngine.Get<bool>( h, "Available" ); }
	}

	public static class TVLDSTVTuner
	{
		public static DSTVFormat GetFormat( int h ) { return NativeEngine.Get<DSTVFormat>( h, "Format" ); }
		public static void SetFormat( int h, DSTVFormat value ) { NativeEngine.Set( h, "Format", (int)value ); }
		public static DSTVInputType GetInputType( int h ) { return NativeEngine.Get<DSTVInputType>( h, "InputType" ); }
		public static void SetInputType( int h, DSTVInputType value ) { NativeEngine.Set( h, "InputType", (int)value ); }
		public static DSTVMode GetMode( int h ) { return NativeEngine.Get<DSTVMode>( h, "Mode" ); }
		public static void SetMode( int h, DSTVMode value ) { NativeEngine.Set( h, "Mode", (int)value ); }
		public static int GetChannel( int h ) { return NativeEngine.Get<int>( h, "Channel" ); }
		public static void SetChannel( int h, int value ) { NativeEngine.Set( h, "Channel", value ); }
		public static int GetCountryCode( int h ) { return NativeEngine.Get<int>( h, "CountryCode" ); }
		public static void SetCountryCode( int h, int value ) { NativeEngine.Set( h, "CountryCode", value ); }
		public static int GetTuningSpace( int h ) { return NativeEngine.Get<int>( h, "TuningSpace" ); }
		public static void SetTuningSpace( int h, int value ) { NativeEngine.Set( h, "TuningSpace", value ); }
		public static int GetInputIndex( int h ) { return NativeEngine.Get<int>( h, "InputIndex" ); }
		public static void SetInputIndex( int h, int value ) { NativeEngine.Set( h, "InputIndex", value ); }
		public static int GetInputCount( int h ) { return NativeEngine.Get<int>( h, "InputCount" ); }
		public static DSTVFormats GetAvailableFormats( int h ) { return NativeEngine.Get<DSTVFormats>( h, "AvailableFormats" ); }
		public static int GetChannelMax( int h ) { return NativeEngine.Get<int>( h, "ChannelMax" ); }
		public static int GetChannelMin( int h ) { return NativeEngine.Get<int>( h, "ChannelMin" ); }
		public static int GetAudioFrequency( int h ) { return NativeEngine.Get<int>( h, "AudioFrequency" ); }
		public static int GetVideoFrequency( int h ) { return NativeEngine.Get<int>( h, "VideoFrequency" ); }
		public static DSTVModes GetAvailableModes( int h ) { return NativeEngine.Get<DSTVModes>( h, "AvailableModes" ); }
		public static bool GetAvailable( int h ) { return NativeEngine.Get<bool>( h, "Available" ); }
		public static void StoreAutoTune( int h ) { NativeEngine.Call( h, "StoreAutoTune" ); }
	}

	public static class TVLDSVideoInterlacing
	{
		public static int GetFirstField( int h ) { return NativeEngine.Get<int>( h, "FirstField" ); }
		public static bool GetInterlaced( int h ) { return NativeEngine.Get<bool>( h, "Interlaced" ); }
	}
}
