namespace Example
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size( 640, 480 );
			this.Name = "MainForm";
			this.Text = "VideoLab example";
			this.ResumeLayout( false );
		}
	}
}
