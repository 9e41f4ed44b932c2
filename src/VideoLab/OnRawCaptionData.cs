namespace Ixvotix.VideoLab
{
    ///<summary>Raw caption data event delegate.</summary>
    ///<param name="Sender">Sender component.</param>
    ///<param name="Args">Event arguments.</param>
    public delegate void OnRawCaptionData(object Sender, OnRawCaptionDataArgs Args);
}
