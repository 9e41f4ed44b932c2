namespace Ixvotix.VideoLab
{
	/// <summary>
	/// Type of interpolation that a geometric filter uses, sent to the engine as an integer; the
	/// filters name only Linear, their default.
	/// </summary>
	public enum InterpolationType
	{
		Linear
	}
}
