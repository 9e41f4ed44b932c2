namespace Ixvotix.VideoLab
{
    /// <summary>
    /// Progress event delegate.
    /// </summary>
    /// <param name="Sender">Sender component.</param>
    /// <param name="Args">Progress event arguments.</param>
    public delegate void ProgressEvent(object Sender, ProgressEventArgs Args);
}
