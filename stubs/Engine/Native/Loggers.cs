// Stand-in for the native engine's logger entry points: they act on NativeEngine's table. Calls are
// recorded on the object; what the engine reports (frame, time, compressor names and lists) is read
// from its properties.
using Vcl.Native;

namespace Ixvotix.VideoLab.Native
{
	public static class TVLBaseCommonLogger
	{
		public static long Get_CurrentFrame( int h ) { return NativeEngine.Get<long>( h, "CurrentFrame" ); }
		public static long Get_CurrentTime( int h ) { return NativeEngine.Get<long>( h, "CurrentTime" ); }
	}

	public static class TVLAVILogger
	{
		public static void _LoagVCLLibrary_()
		{
			NativeEngine.Declare( "TVLAVILogger", "Enabled", 1, "ColorBits", (int)ColorBits._Maximum );
			NativeEngine.Declare( "TVLAVILogger.Compression.Compressions.Item", "Quality", 10000u );
			NativeEngine.Declare( "TVLAVILogger.Compression.Compressions.Item.KeyFrames", "Period", 1000u );
		}

		public static void Close( int h ) { NativeEngine.Call( h, "Close" ); }
	}

	public static class TVLDSVideoLogger
	{
		public static void _LoagVCLLibrary_()
		{
			NativeEngine.Declare( "TVLDSVideoLogger", "Enabled", 1 );
			NativeEngine.Declare( "TVLDSVideoLogger.VideoCompression.Compressions.Item", "Quality", 1000u, "KeyFrameRate", 1, "WindowSize", 10, "PFramesPerKeyFrame", 1 );
		}

		public static void Close( int h ) { NativeEngine.Call( h, "Close" ); }
	}

	public static class TVLDSVideoCompression
	{
		/// <summary>Fills the list with the object's "CompressorList"; false when it has none.</summary>
		public static bool GetCompressorList( int h, Vcl.Strings list )
		{
			string[] names = NativeEngine.Get( h, "CompressorList" ) as string[];
			if( names == null )
				return false;

			list.AddRange( names );
			return true;
		}
	}

	public static class TVLVideoCompressionItem
	{
		public static string GetName( int h ) { return NativeEngine.Get<string>( h, "Name" ); }
		public static uint GetFOURCC( int h ) { return NativeEngine.Get<uint>( h, "FOURCC" ); }
	}

	public static class TVLVideoCompressionItems
	{
		/// <summary>Fills the list with the object's "AvailableCompressions".</summary>
		public static void GetAvailableCompressions( int h, Vcl.Strings list, CompressionInfo info )
		{
			string[] names = NativeEngine.Get( h, "AvailableCompressions" ) as string[];
			if( names != null )
				list.AddRange( names );
		}
	}
}
