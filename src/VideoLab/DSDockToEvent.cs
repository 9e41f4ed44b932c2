namespace Ixvotix.VideoLab
{
    /// <summary>
    /// Dock to window event handler delegate.
    /// </summary>
    /// <param name="Sender">Sender component.</param>
    /// <param name="Args">For internal use.</param>
    public delegate void DSDockToEvent(object Sender, System.EventArgs Args);
}
