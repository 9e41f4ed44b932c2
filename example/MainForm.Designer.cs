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
			// loggers
			this.aviLogger1 = new Ixvotix.VideoLab.AVILogger( this.components );
			this.dsVideoLogger1 = new Ixvotix.VideoLab.DSVideoLogger( this.components );
			( (System.ComponentModel.ISupportInitialize)( this.aviLogger1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.dsVideoLogger1 ) ).BeginInit();
			// end loggers
			this.SuspendLayout();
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
			// loggers
			( (System.ComponentModel.ISupportInitialize)( this.aviLogger1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.dsVideoLogger1 ) ).EndInit();
			// end loggers
			this.ResumeLayout( false );
		}

		// loggers
		private Ixvotix.VideoLab.AVILogger aviLogger1;
		private Ixvotix.VideoLab.DSVideoLogger dsVideoLogger1;
		// end loggers
	}
}
