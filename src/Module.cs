/// <summary>
/// Maps a VCL mouse button to the matching Windows Forms MouseButtons value; left, right and middle
/// map directly, and any other value yields None.
/// </summary>
internal class Module
{

  internal static System.Windows.Forms.MouseButtons ToFormsMouseButtons( Vcl.MouseButton button )
  {
    switch( button )                    
    {
      case Vcl.MouseButton.mbLeft: return System.Windows.Forms.MouseButtons.Left;
      case Vcl.MouseButton.mbRight: return System.Windows.Forms.MouseButtons.Right;
      case Vcl.MouseButton.mbMiddle: return System.Windows.Forms.MouseButtons.Middle;
    }
    return System.Windows.Forms.MouseButtons.None;
  }

}
