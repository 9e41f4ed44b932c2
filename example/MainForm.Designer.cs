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
			// Capture group: capture1 captures from a driver
			// 
			this.capture1 = new Ixvotix.VideoLab.Capture( this.components );
			( (System.ComponentModel.ISupportInitialize)( this.capture1 ) ).BeginInit();
			this.capture1.DriverIndex = 0;
			this.capture1.FramesPerSecond = 25;
			this.capture1.VideoSize.Current = false;
			this.capture1.VideoSize.Width = ( (uint)( 640 ) );
			this.capture1.VideoSize.Height = ( (uint)( 480 ) );
			( (System.ComponentModel.ISupportInitialize)( this.capture1 ) ).EndInit();
			// end of Capture group
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size( 640, 480 );
			this.Name = "MainForm";
			this.Text = "VideoLab example";
			this.ResumeLayout( false );
		}

		// Capture group
		private Ixvotix.VideoLab.Capture capture1;
	}
}
