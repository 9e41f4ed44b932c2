// Stand-ins for the maker's SignalLab library: the warning event that the capture component raises.
namespace Ixvotix.SignalLab
{
	public delegate void WarningEvent( object Sender, WarningEventArgs Args );

	public class WarningEventArgs : System.EventArgs
	{
		public WarningEventArgs( string message, int code )
		{
			Message = message;
			Code = code;
		}

		public string Message { get; private set; }
		public int Code { get; private set; }
	}
}
