namespace Ixvotix.VideoLab
{
	/// <summary>
	/// A buffer of video data held by the engine, known by its native handle.
	/// </summary>
	public class VideoBuffer
	{
		public VideoBuffer( int handle )
		{
			Handle = handle;
		}

		public int Handle { get; private set; }
	}
}
