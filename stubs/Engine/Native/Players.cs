// Stand-in for the native engine's player entry points: they act on NativeEngine's table. Calls
// are recorded on the object; the state they change is kept in its properties.
using Vcl.Native;

namespace Ixvotix.VideoLab.Native
{
	/// <summary>
	/// Player calls read and write named properties on the NativeEngine object and record actions
	/// as calls; nothing is opened or played. Pause and Resume also set "Paused" to 1 or 0 after
	/// the call. TVLDSVideoPlayer.FrameStep adds the step to CurrentFrame before recording the
	/// call, so frame 10 stepped by 5 reads 15. TVLDSVideoPlayer.Open returns whether the handle
	/// exists. Both the AVI and DS players keep their position in "CurrentTime" and "CurrentFrame".
	/// The _LoagVCLLibrary_ defaults reach only objects created after it runs.
	/// </summary>
	public static class TVLAVIPlayer
	{
		public static void _LoagVCLLibrary_()
		{
			NativeEngine.Declare( "TVLAVIPlayer", "Enabled", 1, "RestartOnNewFile", 1 );
			NativeEngine.Declare( "TVLAVIPlayer.PlaySegment", "StopFrame", 100 );
		}

		public static int GetHeight( int h ) { return NativeEngine.Get<int>( h, "Height" ); }
		public static int GetWidth( int h ) { return NativeEngine.Get<int>( h, "Width" ); }
		public static long GetFramePeriod( int h ) { return NativeEngine.Get<long>( h, "FramePeriod" ); }
		public static long GetDurationTime( int h ) { return NativeEngine.Get<long>( h, "DurationTime" ); }
		public static long GetIntCurrentTime( int h ) { return NativeEngine.Get<long>( h, "CurrentTime" ); }
		public static void SetCurrentTime( int h, long value ) { NativeEngine.Set( h, "CurrentTime", value ); }
		public static uint GetFramesCount( int h ) { return NativeEngine.Get<uint>( h, "FramesCount" ); }
		public static uint GetCurrentFrame( int h ) { return NativeEngine.Get<uint>( h, "CurrentFrame" ); }
		public static void SetCurrentFrame( int h, uint value ) { NativeEngine.Set( h, "CurrentFrame", value ); }
		public static void Pump( int h ) { NativeEngine.Call( h, "Pump" ); }
		public static void Pause( int h ) { NativeEngine.Call( h, "Pause" ); NativeEngine.Set( h, "Paused", 1 ); }
		public static void Resume( int h ) { NativeEngine.Call( h, "Resume" ); NativeEngine.Set( h, "Paused", 0 ); }
		public static void Start( int h ) { NativeEngine.Call( h, "Start" ); }
		public static void Stop( int h ) { NativeEngine.Call( h, "Stop" ); }
		public static void Open( int h ) { NativeEngine.Call( h, "Open" ); }
		public static void Close( int h ) { NativeEngine.Call( h, "Close" ); }
	}

	public static class TVLASFPlayer
	{
		public static void _LoagVCLLibrary_() { }

		public static int GetHeight( int h ) { return NativeEngine.Get<int>( h, "Height" ); }
		public static int GetWidth( int h ) { return NativeEngine.Get<int>( h, "Width" ); }
		public static long GetFramePeriod( int h ) { return NativeEngine.Get<long>( h, "FramePeriod" ); }
	}

	public static class TVLDSVideoPlayer
	{
		public static void _LoagVCLLibrary_()
		{
			NativeEngine.Declare( "TVLDSVideoPlayer", "Enabled", 1, "RestartOnNewFile", 1 );
			NativeEngine.Declare( "TVLDSVideoPlayer.VideoPreview", "Visible", 1 );
		}

		/// <summary>The handles of the sub-objects that describe the opened video.</summary>
		public static int GetAspectRatio( int h ) { return NativeEngine.GetChild( h, "AspectRatio" ); }
		public static int GetInterlacing( int h ) { return NativeEngine.GetChild( h, "Interlacing" ); }

		public static int GetHeight( int h ) { return NativeEngine.Get<int>( h, "Height" ); }
		public static int GetWidth( int h ) { return NativeEngine.Get<int>( h, "Width" ); }
		public static long GetFramePeriod( int h ) { return NativeEngine.Get<long>( h, "FramePeriod" ); }
		public static DSPlayerCapabilities GetCapabilities( int h ) { return (DSPlayerCapabilities)NativeEngine.Get<int>( h, "Capabilities" ); }
		public static uint GetCanFrameStep( int h ) { return NativeEngine.Get<uint>( h, "CanFrameStep" ); }
		public static string GetAudioFilterName( int h ) { return NativeEngine.Get<string>( h, "AudioFilterName" ); }
		public static string GetAudioCodecName( int h ) { return NativeEngine.Get<string>( h, "AudioCodecName" ); }
		public static uint GetAudioCodec( int h ) { return NativeEngine.Get<uint>( h, "AudioCodec" ); }
		public static string GetVideoFilterName( int h ) { return NativeEngine.Get<string>( h, "VideoFilterName" ); }
		public static string GetVideoCodecName( int h ) { return NativeEngine.Get<string>( h, "VideoCodecName" ); }
		public static uint GetVideoCodec( int h ) { return NativeEngine.Get<uint>( h, "VideoCodec" ); }
		public static Ixvotix.AudioLab.WaveFormatExtensible GetWaveFormat( int h ) { return NativeEngine.Get<Ixvotix.AudioLab.WaveFormatExtensible>( h, "WaveFormat" ); }
		public static long GetDurationTime( int h ) { return NativeEngine.Get<long>( h, "DurationTime" ); }
		public static long GetDSCurrentTime( int h ) { return NativeEngine.Get<long>( h, "CurrentTime" ); }
		public static void SetDSCurrentTime( int h, long value ) { NativeEngine.Set( h, "CurrentTime", value ); }
		public static long GetCurrentFrame( int h ) { return NativeEngine.Get<long>( h, "CurrentFrame" ); }
		public static void SetCurrentFrame( int h, long value ) { NativeEngine.Set( h, "CurrentFrame", value ); }
		public static long GetFramesCount( int h ) { return NativeEngine.Get<long>( h, "FramesCount" ); }

		/// <summary>Opening succeeds on any native object.</summary>
		public static bool Open( int h ) { return NativeEngine.Call( h, "Open" ); }
		public static void Close( int h ) { NativeEngine.Call( h, "Close" ); }
		public static void Start( int h ) { NativeEngine.Call( h, "Start" ); }
		public static void Stop( int h ) { NativeEngine.Call( h, "Stop" ); }
		public static void Pause( int h ) { NativeEngine.Call( h, "Pause" ); NativeEngine.Set( h, "Paused", 1 ); }
		public static void Resume( int h ) { NativeEngine.Call( h, "Resume" ); NativeEngine.Set( h, "Paused", 0 ); }

		/// <summary>Steps the position on by the given number of frames.</summary>
		public static bool FrameStep( int h, uint frames )
		{
			NativeEngine.Set( h, "CurrentFrame", GetCurrentFrame( h ) + frames );
			return NativeEngine.Call( h, "FrameStep", frames );
		}

		public static void Pump( int h ) { NativeEngine.Call( h, "Pump" ); }
	}
}
