using System.Windows.Forms;

namespace Example
{
	/// <summary>The library's components joined on one form, as the Windows Forms designer builds it.</summary>
	public partial class MainForm : Form
	{
		public MainForm()
		{
			InitializeComponent();
		}
	}
}
