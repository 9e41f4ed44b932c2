namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Base of the display controls: a wrapper control around a native display object. The native
	/// life cycle, the handles and the child setting objects come from Vcl.VclControl; a display adds
	/// the colour layout of its images and the flag that its colour initialisation saves.
	/// </summary>
	[System.ComponentModel.ToolboxItem( false )]
	public class CommonDisplay : Vcl.VclControl
	{
		/// <summary>Saved and restored by the displays around taking BackColor from the native "Color".</summary>
		protected bool fInInit;

		public CommonDisplay( System.ComponentModel.IComponent root, bool FormInitSection, bool reserved ) : base( root, FormInitSection, reserved ) { }

		public CommonDisplay( bool FormInitSection ) : base( FormInitSection ) { }

		public CommonDisplay( System.ComponentModel.IContainer container ) : base( container ) { }

		public CommonDisplay( System.ComponentModel.IComponent root ) : base( root ) { }

		public CommonDisplay( int reserved ) : base( reserved ) { }

		/// <summary>The colour layout of the images the display shows; 1 = BGRA, as every display here returns.</summary>
		protected virtual int GetIntColorType()
		{
			return 1;
		}
	}
}
