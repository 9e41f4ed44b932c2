namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The set of capabilities that the DirectShow player reports for the opened file, as the engine
	/// numbers them.
	/// </summary>
	[System.Flags]
	public enum DSPlayerCapabilities
	{
	}
}
