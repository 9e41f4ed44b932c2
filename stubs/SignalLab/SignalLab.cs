// Stand-ins for the maker's SignalLab library: the types that more than one part of the video
// library names.
namespace Ixvotix.SignalLab
{
	/// <summary>Where a component takes its clock from: its own, or an external one through its clock pin.</summary>
	public enum ClockSource { Internal, External }

	public delegate void ErrorEvent( object Sender, ErrorEventArgs Args );

	public class ErrorEventArgs : System.EventArgs
	{
		public ErrorEventArgs( string message, int code, bool handled )
		{
			Message = message;
			Code = code;
			Handled = handled;
		}

		public string Message { get; private set; }
		public int Code { get; private set; }
		/// <summary>Set by a handler that has dealt with the error.</summary>
		public bool Handled { get; set; }
	}

	public delegate void TextCaptionEvent( object Sender, TextCaptionEventArgs Args );

	public class TextCaptionEventArgs : System.EventArgs
	{
		public TextCaptionEventArgs( string text ) { Text = text; }

		public string Text { get; private set; }
	}
}
