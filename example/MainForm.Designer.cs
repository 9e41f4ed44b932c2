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
			this.ResumeLayout( false );
		}

		// displays
		private Ixvotix.VideoLab.ImageDisplay imageDisplay;
		private Ixvotix.VideoLab.DSVideoPreviewDock previewDock;
		// end displays
	}
}
