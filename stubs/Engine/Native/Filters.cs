// Stand-in for the native engine's filter and generator entry points: they act on NativeEngine's
// table. Calls are recorded on the object; the engine processes no data, so a bitmap comes back as
// it went in.
using Vcl.Native;

namespace Ixvotix.VideoLab.Native
{
	/// <summary>
	/// Filter and generator calls only record themselves on the NativeEngine object and handle no
	/// frame data. ProcessBitmap returns the bitmap it was given unchanged, or null for an unknown
	/// handle. The defaults are declared under "TVLGenericVCFilter" and "TVLGenericVCGen", so only
	/// objects created under those class names get them.
	/// </summary>
	public static class TVLCommonFilter
	{
		public static System.Drawing.Bitmap ProcessBitmap( int h, System.Drawing.Bitmap bitmap )
		{
			return NativeEngine.Call( h, "ProcessBitmap" ) ? bitmap : null;
		}
	}

	public static class TVLGenericFilter
	{
		public static void _LoagVCLLibrary_() { NativeEngine.Declare( "TVLGenericVCFilter", "Enabled", 1 ); }

		public static void SendData( int h, VideoBuffer buffer ) { NativeEngine.Call( h, "SendData", buffer.Handle ); }
	}

	public static class TVLBasicGenericFilter
	{
		public static void SendStartCommand( int h, uint width, uint height, uint frameDelay, VideoFormat format, uint ratioWidth, uint ratioHeight )
		{
			NativeEngine.Call( h, "SendStartCommand", width, height, frameDelay, format, ratioWidth, ratioHeight );
		}

		public static void SendStartCommand( int h, uint width, uint height, uint frameDelay, VideoFormat format )
		{
			NativeEngine.Call( h, "SendStartCommand", width, height, frameDelay, format );
		}

		public static void SendStartCommand( int h, uint width, uint height, uint frameDelay )
		{
			NativeEngine.Call( h, "SendStartCommand", width, height, frameDelay );
		}

		public static void SendStopCommand( int h ) { NativeEngine.Call( h, "SendStopCommand" ); }
		public static void ClearQueue( int h ) { NativeEngine.Call( h, "ClearQueue" ); }
	}

	public static class TVLCommonGen
	{
		public static void Pump( int h ) { NativeEngine.Call( h, "Pump" ); }
		public static void Start( int h ) { NativeEngine.Call( h, "Start" ); }
		public static void Stop( int h ) { NativeEngine.Call( h, "Stop" ); }
	}

	public static class TVLGenericGen
	{
		public static void _LoagVCLLibrary_()
		{
			NativeEngine.Declare( "TVLGenericVCGen", "Enabled", 1, "VideoFormat", (int)VideoFormat.C570x576i50 );
			NativeEngine.Declare( "TVLGenericVCGen.ImageSize", "Width", 240, "Height", 180 );
		}
	}

	public static class TVLCommonROIGenFilter
	{
		public static void Start( int h ) { NativeEngine.Call( h, "Start" ); }
		public static void Stop( int h ) { NativeEngine.Call( h, "Stop" ); }
		public static void Pump( int h ) { NativeEngine.Call( h, "Pump" ); }
	}

	public static class TVLWienerNoiseLevels
	{
		public static float GetRed( int h ) { return NativeEngine.Get<float>( h, "Red" ); }
		public static float GetGreen( int h ) { return NativeEngine.Get<float>( h, "Green" ); }
		public static float GetBlue( int h ) { return NativeEngine.Get<float>( h, "Blue" ); }
		public static float GetAlpha( int h ) { return NativeEngine.Get<float>( h, "Alpha" ); }
		public static void SetRed( int h, float value ) { NativeEngine.Set( h, "Red", value ); }
		public static void SetGreen( int h, float value ) { NativeEngine.Set( h, "Green", value ); }
		public static void SetBlue( int h, float value ) { NativeEngine.Set( h, "Blue", value ); }
		public static void SetAlpha( int h, float value ) { NativeEngine.Set( h, "Alpha", value ); }
	}
}
