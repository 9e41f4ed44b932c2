/*
 * Subclasses the AudioLab audio capture device so that device listing goes through a VideoLab
 * native routine; all other behaviour, including construction, is inherited from the base class.
 */
namespace Ixvotix
{
namespace VideoLab
{
[System.ComponentModel.Description("DirectShow Audio Capture Device settings class.")]
[System.ComponentModel.ToolboxItem(false)]
public class DSVLAudioCaptureDevice : Ixvotix.AudioLab.DSAudioCaptureDevice
{
	public override bool GetDeviceList(Vcl.Strings ADevicesList)
	{
		// Passes this component's own handle and the caller's list to the native VideoLab routine
		// and returns its boolean result unchanged.
		bool AResult = Ixvotix.VideoLab.Native.TDSVLAudioCaptureDevice.GetDeviceList(this.Get_Own_Handle(), ADevicesList);
		return AResult;
	}

	public override void VCL_DestroyIntStorge()
	{
		// Adds nothing beyond the base cleanup.
		base.VCL_DestroyIntStorge();
	}

	/// <summary>
	/// Each constructor forwards its arguments directly to the matching base overload.
	/// </summary>
	public DSVLAudioCaptureDevice(int handle) : base(handle) {}
	public DSVLAudioCaptureDevice(Vcl.IVclContainer container, int handle, Ixvotix.VideoLab.DSVLAudioCaptureDevice other) : base(container, handle, other) {}
	public DSVLAudioCaptureDevice(Vcl.IVclContainer container, int handle) : base(container, handle) {}
	public DSVLAudioCaptureDevice(Vcl.IVclContainer container, string property_name, Ixvotix.VideoLab.DSVLAudioCaptureDevice other) : base(container, property_name, other) {}
	public DSVLAudioCaptureDevice(Vcl.IVclContainer container, string property_name) : base(container, property_name) {}
	public DSVLAudioCaptureDevice(Vcl.IVclContainer container) : base(container) {}
	public DSVLAudioCaptureDevice() : base() {}
}
}
}
