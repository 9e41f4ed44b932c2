namespace Ixvotix.VideoLab
{
    /// <summary>
    /// This delegate is used when assigned to capture status event handler is called.
    /// </summary>
    /// <param name="Sender">Sender component.</param>
    /// <param name="Args">For internal use.</param>
    public delegate void CaptureStatusEvent(object Sender, CaptureStatusEventArgs Args);
}
