namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Formats of the video data, as the engine numbers them: pixel formats, a custom format and a
	/// video standard (570x576, interlaced, 50 fields per second).
	/// </summary>
	public enum VideoFormat
	{
		CUSTOM,
		RGB,
		RGBA,
		C570x576i50
	}
}
