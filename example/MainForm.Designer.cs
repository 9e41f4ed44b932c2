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
			this.imageDisplay = new Ixvotix.VideoLab.ImageDisplay( this.components );
			this.previewDock = new Ixvotix.VideoLab.DSVideoPreviewDock( this.components );
			this.aviLogger1 = new Ixvotix.VideoLab.AVILogger( this.components );
			this.dsVideoLogger1 = new Ixvotix.VideoLab.DSVideoLogger( this.components );
			this.genericGen1 = new Ixvotix.VideoLab.GenericGen( this.components );
			this.genericFilter1 = new Ixvotix.VideoLab.GenericFilter( this.components );
			this.dsCapture1 = new Ixvotix.VideoLab.DSCapture( this.components );
			this.capture1 = new Ixvotix.VideoLab.Capture( this.components );
			this.aviPlayer1 = new Ixvotix.VideoLab.AVIPlayer( this.components );
			this.dsVideoPlayer1 = new Ixvotix.VideoLab.DSVideoPlayer( this.components );
			( (System.ComponentModel.ISupportInitialize)( this.imageDisplay ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.previewDock ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.aviLogger1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.dsVideoLogger1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.genericGen1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.genericFilter1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.dsCapture1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.capture1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.aviPlayer1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.dsVideoPlayer1 ) ).BeginInit();
			this.SuspendLayout();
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
			// 
			// aviLogger1
			// 
			this.aviLogger1.FileName = "recording.avi";
			// 
			// dsVideoLogger1
			// 
			this.dsVideoLogger1.Enabled = false;
			this.dsVideoLogger1.FileName = "recording.wmv";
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
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size( 640, 480 );
			this.Name = "MainForm";
			this.Text = "VideoLab example";
			this.Controls.Add( this.imageDisplay );
			this.Controls.Add( this.previewDock );
			( (System.ComponentModel.ISupportInitialize)( this.imageDisplay ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.previewDock ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.aviLogger1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.dsVideoLogger1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.genericGen1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.genericFilter1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.dsCapture1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.capture1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.aviPlayer1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.dsVideoPlayer1 ) ).EndInit();
			this.ResumeLayout( false );
		}

		private Ixvotix.VideoLab.ImageDisplay imageDisplay;
		private Ixvotix.VideoLab.DSVideoPreviewDock previewDock;
		private Ixvotix.VideoLab.AVILogger aviLogger1;
		private Ixvotix.VideoLab.DSVideoLogger dsVideoLogger1;
		private Ixvotix.VideoLab.GenericGen genericGen1;
		private Ixvotix.VideoLab.GenericFilter genericFilter1;
		private Ixvotix.VideoLab.DSCapture dsCapture1;
		private Ixvotix.VideoLab.Capture capture1;
		private Ixvotix.VideoLab.AVIPlayer aviPlayer1;
		private Ixvotix.VideoLab.DSVideoPlayer dsVideoPlayer1;
	}
}
