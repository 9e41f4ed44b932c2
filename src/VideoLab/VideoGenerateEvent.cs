namespace Ixvotix.VideoLab
{
    ///<summary>This event is raised when a generator needs a new buffer of video data.</summary>
    ///<param name="Sender">Sender component.</param>
    ///<param name="Args">Generate event arguments.</param>
    public delegate void VideoGenerateEvent(object Sender, VideoGenerateEventArgs Args);
}
