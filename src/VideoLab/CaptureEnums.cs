namespace Ixvotix.VideoLab
{
	/// <summary>
	/// The DV input resolution, sent to the engine as its integer value. Only the members the
	/// library names are listed; the engine numbers the others.
	/// </summary>
	public enum DSDVInResolution
	{
		dvresFull
	}

	/// <summary>A property page (dialog) of a DirectShow capture device, as the engine numbers them.</summary>
	public enum DSCaptureDialog
	{
	}

	/// <summary>A set of DSCaptureDialog values, as the engine returns it.</summary>
	[System.Flags]
	public enum DSCaptureDialogs
	{
	}

	/// <summary>The mode of a DV device, as the engine numbers them.</summary>
	public enum DSDigitalVideoMode
	{
	}

	/// <summary>The format of a TV signal (PAL, SECAM, NTSC…); the engine numbers the members.</summary>
	public enum DSTVFormat
	{
		pction_any
	}

	/// <summary>A set of DSTVFormat values, as the engine returns it.</summary>
	[System.Flags]
	public enum DSTVFormats
	{
	}

	/// <summary>The input of a TV tuner: cable or antenna.</summary>
	public enum DSTVInputType
	{
		pction_cable
	}

	/// <summary>The mode of a TV tuner: TV, FM radio, AM radio or satellite.</summary>
	public enum DSTVMode
	{
		pction_tv
	}

	/// <summary>A set of DSTVMode values, as the engine returns it.</summary>
	[System.Flags]
	public enum DSTVModes
	{
	}
}
