using System.Windows.Forms;

namespace Example
{
	/// <summary>The library's components joined on one form, as the Windows Forms designer builds it.</summary>
	public partial class MainForm : Form
	{
		public MainForm()
		{
			InitializeComponent();
			genericGen1.Start();
			dsCapture1.Open();
			dsCapture1.Start();
			dsVideoPlayer1.Open();
			dsVideoPlayer1.Start();
		}

		// The filter passes each buffer it receives on through its output pin.
		void genericFilter1_ProcessData( object Sender, Ixvotix.VideoLab.VideoProcessDataEventArgs Args )
		{
			genericFilter1.SendData( Args.InBuffer );
		}
	}
}
