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
			// displays
			this.imageDisplay = new Ixvotix.VideoLab.ImageDisplay( this.components );
			this.previewDock = new Ixvotix.VideoLab.DSVideoPreviewDock( this.components );
			( (System.ComponentModel.ISupportInitialize)( this.imageDisplay ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.previewDock ) ).BeginInit();
			// end displays
			// loggers
			this.aviLogger1 = new Ixvotix.VideoLab.AVILogger( this.components );
			this.dsVideoLogger1 = new Ixvotix.VideoLab.DSVideoLogger( this.components );
			( (System.ComponentModel.ISupportInitialize)( this.aviLogger1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.dsVideoLogger1 ) ).BeginInit();
			// end loggers
			this.SuspendLayout();
			// displays
			// 
			// imageDisplay
			// 
			this.imageDisplay.AutoClear = true;
			this.imageDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageDisplay.Name = "imageDisplay";
			// 
			// previewDock
			// 
			this.previewDock.Dock = System.Windows.Forms.DockStyle.Right;
			this.previewDock.Name = "previewDock";
			this.previewDock.Size = new System.Drawing.Size( 240, 480 );
			// end displays
			// loggers
			// 
			// aviLogger1
			// 
			this.aviLogger1.FileName = "recording.avi";
			// 
			// dsVideoLogger1
			// 
			this.dsVideoLogger1.Enabled = false;
			this.dsVideoLogger1.FileName = "recording.wmv";
			// end loggers
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size( 640, 480 );
			this.Name = "MainForm";
			this.Text = "VideoLab example";
			// displays
			this.Controls.Add( this.imageDisplay );
			this.Controls.Add( this.previewDock );
			( (System.ComponentModel.ISupportInitialize)( this.imageDisplay ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.previewDock ) ).EndInit();
			// end displays
			// loggers
			( (System.ComponentModel.ISupportInitialize)( this.aviLogger1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.dsVideoLogger1 ) ).EndInit();
			// end loggers
			this.ResumeLayout( false );
		}

		// displays
		private Ixvotix.VideoLab.ImageDisplay imageDisplay;
		private Ixvotix.VideoLab.DSVideoPreviewDock previewDock;
		// end displays
		// loggers
		private Ixvotix.VideoLab.AVILogger aviLogger1;
		private Ixvotix.VideoLab.DSVideoLogger dsVideoLogger1;
		// end loggers
	}
}
