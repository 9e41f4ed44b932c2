/*
 * Carries progress through a frame range: the start, end and current frame numbers, all set in the
 * constructor and read-only afterwards.
 */
namespace Ixvotix.VideoLab
{
////////////////////////////////////////////////////////////////////////////////
public  class ProgressEventArgs : System.EventArgs
{
	private long _m_StartFrame;
	public long StartFrame
	{
		get { return _m_StartFrame; }
	}
	
	private long _m_EndFrame;
	public long EndFrame
	{
		get { return _m_EndFrame; }
	}
	
	private long _m_CurrentFrame;
	public long CurrentFrame
	{
		get { return _m_CurrentFrame; }
	}
	
	public ProgressEventArgs ( long _a_StartFrame, long _a_EndFrame, long _a_CurrentFrame )
	{
		_m_StartFrame = _a_StartFrame;
		_m_EndFrame = _a_EndFrame;
		_m_CurrentFrame = _a_CurrentFrame;
	}
}
////////////////////////////////////////////////////////////////////////////////
}
