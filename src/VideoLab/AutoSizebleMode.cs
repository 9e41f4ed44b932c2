namespace Ixvotix.VideoLab
{
	/// <summary>
	/// How a filter's output size is calculated, sent to the engine as an integer. The filters name
	/// no member; their default is the value 0.
	/// </summary>
	public enum AutoSizebleMode
	{
	}
}
