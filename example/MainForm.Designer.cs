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
			// filters: a generator feeding a user defined filter
			this.genericGen1 = new Ixvotix.VideoLab.GenericGen( this.components );
			this.genericFilter1 = new Ixvotix.VideoLab.GenericFilter( this.components );
			( (System.ComponentModel.ISupportInitialize)( this.genericGen1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.genericFilter1 ) ).BeginInit();
			// 
			// genericGen1
			// 
			this.genericGen1.FrameRate = 25F;
			this.genericGen1.ImageSize.Width = ( (ushort)( 320 ) );
			this.genericGen1.ImageSize.Height = ( (ushort)( 240 ) );
			this.genericGen1.VideoFormat = Ixvotix.VideoLab.VideoFormat.RGB;
			this.genericGen1.OutputPin.Connect( this.genericFilter1.InputPin );
			// 
			// genericFilter1
			// 
			this.genericFilter1.ProcessData += new Ixvotix.VideoLab.VideoProcessDataEvent( this.genericFilter1_ProcessData );
			this.genericFilter1.OutputPin.Connect( this.aviLogger1.InputPin );
			// end filters
			// capture: a DirectShow capture feeding the display and previewed in the dock, and a driver capture
			this.dsCapture1 = new Ixvotix.VideoLab.DSCapture( this.components );
			this.capture1 = new Ixvotix.VideoLab.Capture( this.components );
			( (System.ComponentModel.ISupportInitialize)( this.dsCapture1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.capture1 ) ).BeginInit();
			// end capture
			// players
			this.aviPlayer1 = new Ixvotix.VideoLab.AVIPlayer( this.components );
			this.dsVideoPlayer1 = new Ixvotix.VideoLab.DSVideoPlayer( this.components );
			( (System.ComponentModel.ISupportInitialize)( this.aviPlayer1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.dsVideoPlayer1 ) ).BeginInit();
			// end players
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
			// capture
			// 
			// dsCapture1
			// 
			this.dsCapture1.VideoSize.Current = false;
			this.dsCapture1.VideoSize.Width = ( (uint)( 640 ) );
			this.dsCapture1.VideoSize.Height = ( (uint)( 480 ) );
			this.dsCapture1.OutputPin.Connect( this.imageDisplay.InputPin );
			// 
			// capture1
			// 
			this.capture1.DriverIndex = 0;
			this.capture1.FramesPerSecond = 25;
			this.capture1.VideoSize.Current = false;
			this.capture1.VideoSize.Width = ( (uint)( 640 ) );
			this.capture1.VideoSize.Height = ( (uint)( 480 ) );
			// end capture
			// players
			// 
			// aviPlayer1
			// 
			this.aviPlayer1.FileName = "clip.avi";
			this.aviPlayer1.Loop = true;
			this.aviPlayer1.PlaySegment.StartFrame = 10;
			this.aviPlayer1.PlaySegment.StopFrame = 200;
			this.aviPlayer1.PlaySegment.Enabled = true;
			// 
			// dsVideoPlayer1
			// 
			this.dsVideoPlayer1.FileName = "clip.mpg";
			this.dsVideoPlayer1.VideoPreview.PreviewDock = this.previewDock;
			// end players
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
			// filters
			( (System.ComponentModel.ISupportInitialize)( this.genericGen1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.genericFilter1 ) ).EndInit();
			// end filters
			// capture
			( (System.ComponentModel.ISupportInitialize)( this.dsCapture1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.capture1 ) ).EndInit();
			// end capture
			// players
			( (System.ComponentModel.ISupportInitialize)( this.aviPlayer1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.dsVideoPlayer1 ) ).EndInit();
			// end players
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
		// filters
		private Ixvotix.VideoLab.GenericGen genericGen1;
		private Ixvotix.VideoLab.GenericFilter genericFilter1;
		// end filters
		// capture
		private Ixvotix.VideoLab.DSCapture dsCapture1;
		private Ixvotix.VideoLab.Capture capture1;
		// end capture
		// players
		private Ixvotix.VideoLab.AVIPlayer aviPlayer1;
		private Ixvotix.VideoLab.DSVideoPlayer dsVideoPlayer1;
		// end players
	}
}
