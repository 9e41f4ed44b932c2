// Stand-in for the native engine's player entry points: they act on NativeEngine's table. Calls
// are recorded on the object; the state they change is kept in its properties.
using Vcl.Native;

namespace Ixvotix.VideoLab.Native
{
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
}
