namespace Ixvotix.VideoLab
{
	/// <summary>
	/// How a display takes its aspect ratio; sent to the engine as the "Mode" of its AspectRatio.
	/// VIDEO, the default, is the only mode the library names.
	/// </summary>
	public enum AspectRatioMode
	{
		VIDEO
	}
}
