namespace Ixvotix.VideoLab
{
    ///<summary>This event is raised when a filter receives a buffer of video data.</summary>
    ///<param name="Sender">Sender component.</param>
    ///<param name="Args">Process data event arguments.</param>
    public delegate void VideoProcessDataEvent(object Sender, VideoProcessDataEventArgs Args);
}
