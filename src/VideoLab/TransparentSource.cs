namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Where the pixel that gives the transparent colour lies; sent to the engine as
	/// "TransparentSource". Bottom_Left, the default, is the only location the library names.
	/// </summary>
	public enum TransparentSource
	{
		Bottom_Left
	}
}
