/*
 * Read-only event data holding the frame number passed with a logger progress notification.
 */
namespace Ixvotix.VideoLab {
	public class LoggerProgressEventArgs : System.EventArgs
	{
		long	_m_CurrentFrame;
		public long CurrentFrame { get { return _m_CurrentFrame; } }

		public LoggerProgressEventArgs(long _a_CurrentFrame)
		{
			_m_CurrentFrame = _a_CurrentFrame;
		}
	}
}
