// Stand-in for the native engine's display entry points: they act on NativeEngine's table. Calls
// are recorded on the display's object; a display starts with the values _LoagVCLLibrary_ declares.
using Vcl.Native;

namespace Ixvotix.VideoLab.Native
{
	public static class TVLCommonImageDisplay
	{
		public static void Clear( int h ) { NativeEngine.Call( h, "Clear" ); }
		public static void DisplayBitmap( int h, int bitmap ) { NativeEngine.Call( h, "DisplayBitmap", bitmap ); }
		public static void DisplayBitmap( int h, System.Drawing.Bitmap bitmap ) { NativeEngine.Call( h, "DisplayBitmap", bitmap.Width + "x" + bitmap.Height ); }
		public static void DisplayImage( int h, VideoBuffer image ) { NativeEngine.Call( h, "DisplayImage", image.Handle ); }
	}

	public static class TVLImageDisplay
	{
		public static void _LoagVCLLibrary_() { }
		public static void Clear( int h ) { NativeEngine.Call( h, "Clear" ); }
	}

	public static class TVLDSImageDisplay
	{
		public static void _LoagVCLLibrary_() { NativeEngine.Declare( "TVLDSImageDisplay", "ShowCursor", 1 ); }
		public static void Clear( int h ) { NativeEngine.Call( h, "Clear" ); }
		public static void Start( int h, int AWidth, int AHeight, VideoFormat AVideoFormat ) { NativeEngine.Call( h, "Start", AWidth, AHeight, AVideoFormat ); }
	}

	public static class TVLDSVideoPreviewDock
	{
		public static void _LoagVCLLibrary_() { }
	}

	public static class TVLImageDisplayLayer
	{
		public static void _LoagVCLLibrary_() { }
	}

	public static class TVLExternalImageDisplayElement
	{
		public static void _LoagVCLLibrary_() { }
	}

	public static class TVLExternalImageDisplayMatrixLayer
	{
		public static void _LoagVCLLibrary_() { }
	}

	/// <summary>The bitmap class lives in the engine's library; BasicBitmap.VCL_CreateCall makes its objects.</summary>
	public static class TVLBitmap
	{
		/// <summary>The handle of the library that holds the class.</summary>
		public static int _LoagVCLLibrary_() { return 1; }
	}

	/// <summary>
	/// The aspect ratio that a video source reports (BasicAspectRatio, the capture group's, is the
	/// base of the displays' AspectRatio).
	/// </summary>
	public static class TVLBasicAspectRatio
	{
		public static uint GetHeight( int h ) { return NativeEngine.Get<uint>( h, "Height" ); }
		public static uint GetWidth( int h ) { return NativeEngine.Get<uint>( h, "Width" ); }
	}
}
