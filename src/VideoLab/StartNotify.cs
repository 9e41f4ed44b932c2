namespace Ixvotix.VideoLab
{
    ///<summary>This event is raised when a signal starts sending.</summary>
    ///<param name="Sender">Sender component.</param>
    ///<param name="Args">Start Notify event arguments.</param>
    public delegate void StartNotify(object Sender, StartNotifyArgs Args);
}
