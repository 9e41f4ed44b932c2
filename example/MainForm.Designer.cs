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
			// end filters
			this.SuspendLayout();
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size( 640, 480 );
			this.Name = "MainForm";
			this.Text = "VideoLab example";
			// filters
			( (System.ComponentModel.ISupportInitialize)( this.genericGen1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.genericFilter1 ) ).EndInit();
			// end filters
			this.ResumeLayout( false );
		}

		// filters
		private Ixvotix.VideoLab.GenericGen genericGen1;
		private Ixvotix.VideoLab.GenericFilter genericFilter1;
		// end filters
	}
}
