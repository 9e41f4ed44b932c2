/*
 * Event data for a start notification: a frame width and height that handlers can change, and a
 * frame delay fixed when the object is constructed.
 */
namespace Ixvotix.VideoLab
{
	public class StartNotifyArgs : System.EventArgs
	{
		int _m_AWidth;
		int _m_AHeight;
		double _m_AFrameDelay;

		public int AWidth
		{
            get { return _m_AWidth; }
            set { _m_AWidth = value; }
        }

		public int AHeight
		{
            get { return _m_AHeight; }
            set { _m_AHeight = value; }
        }

		public double AFrameDelay
		{
			get { return _m_AFrameDelay; }
		}
		public StartNotifyArgs( int _a_AWidth, int _a_AHeight, double _a_AFrameDelay ) 
		{

			_m_AWidth = _a_AWidth;
			_m_AHeight = _a_AHeight;
			_m_AFrameDelay = _a_AFrameDelay;
		}
	}
}
