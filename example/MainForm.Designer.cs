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
			// players
			this.aviPlayer1 = new Ixvotix.VideoLab.AVIPlayer( this.components );
			( (System.ComponentModel.ISupportInitialize)( this.aviPlayer1 ) ).BeginInit();
			// players end
			this.SuspendLayout();
			// players
			// 
			// aviPlayer1
			// 
			this.aviPlayer1.FileName = "clip.avi";
			this.aviPlayer1.Loop = true;
			this.aviPlayer1.PlaySegment.StartFrame = 10;
			this.aviPlayer1.PlaySegment.StopFrame = 200;
			this.aviPlayer1.PlaySegment.Enabled = true;
			// players end
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size( 640, 480 );
			this.Name = "MainForm";
			this.Text = "VideoLab example";
			// players
			( (System.ComponentModel.ISupportInitialize)( this.aviPlayer1 ) ).EndInit();
			// players end
			this.ResumeLayout( false );
		}

		// players
		private Ixvotix.VideoLab.AVIPlayer aviPlayer1;
		// players end
	}
}
