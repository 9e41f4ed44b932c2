namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Handed with the list to VideoCompressionItems.GetAvailableCompressions, for the engine to
	/// fill in about the compressions it lists.
	/// </summary>
	public class CompressionInfo
	{
	}
}
