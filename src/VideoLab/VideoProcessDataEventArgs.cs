namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Carries the buffer that the engine hands to a generic filter.
	/// </summary>
	public class VideoProcessDataEventArgs : System.EventArgs
	{
		VideoBuffer _m_InBuffer;

		public VideoBuffer InBuffer
		{
			get { return _m_InBuffer; }
		}

		public VideoProcessDataEventArgs( VideoBuffer _a_InBuffer )
		{
			_m_InBuffer = _a_InBuffer;
		}
	}
}
