namespace Ixvotix.VideoLab
{
    /// <summary>
    /// Logger progress event delegate.
    /// </summary>
    /// <param name="Sender">Sender component.</param>
    /// <param name="Args">Progress event arguments.</param>
    public delegate void LoggerProgressEvent(object Sender, LoggerProgressEventArgs Args);
}
