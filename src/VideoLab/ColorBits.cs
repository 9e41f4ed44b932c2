namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Number of bits per pixel an AVILogger records with, as the engine numbers them; _Maximum
	/// records with the most the input offers.
	/// </summary>
	public enum ColorBits
	{
		_Maximum
	}
}
