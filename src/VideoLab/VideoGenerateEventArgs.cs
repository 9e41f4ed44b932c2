namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Carries the buffer that the engine hands to a generator for the new frame.
	/// </summary>
	public class VideoGenerateEventArgs : System.EventArgs
	{
		VideoBuffer _m_OutBuffer;

		public VideoBuffer OutBuffer
		{
			get { return _m_OutBuffer; }
		}

		public VideoGenerateEventArgs( VideoBuffer _a_OutBuffer )
		{
			_m_OutBuffer = _a_OutBuffer;
		}
	}
}
