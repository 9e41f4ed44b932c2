// Stand-ins for the maker's AudioLab library: the setting classes and the enum that the capture
// components name (audio format, source switches, crossbar dialogs, audio capture device and its
// device item, the audio capture dialog). Each setting object is bound to its owner's native
// sub-object like the library's own.
using Vcl;

namespace Ixvotix.AudioLab
{
	/// <summary>The desired audio format, bound to the owner's native "AudioFormat" sub-object.</summary>
	public class AudioFormatBasic : VclProperty
	{
		public AudioFormatBasic() { }
		public AudioFormatBasic( int handle ) : base( handle ) { }
		public AudioFormatBasic( IVclContainer container, int handle, AudioFormatBasic other ) : base( container, handle, other ) { }
		public AudioFormatBasic( IVclContainer container, int handle ) : base( container, handle ) { }
		public AudioFormatBasic( IVclContainer container, string property_name, AudioFormatBasic other ) : base( container, property_name, other ) { }
		public AudioFormatBasic( IVclContainer container, string property_name ) : base( container, property_name ) { }
		public AudioFormatBasic( IVclContainer container ) : base( container ) { }
	}

	/// <summary>The input switches (sources) of a capture device.</summary>
	public class DSSwitches : VclProperty
	{
		public DSSwitches( IVclContainer container, string property_name, DSSwitches other ) : base( container, property_name, other ) { }
		public DSSwitches( IVclContainer container, string property_name ) : base( container, property_name ) { }
	}

	/// <summary>The crossbar dialogs of a capture device, bound to a native sub-handle.</summary>
	public class DSCrossbarDialogs : VclProperty
	{
		public DSCrossbarDialogs( IVclContainer container, int handle, DSCrossbarDialogs other ) : base( container, handle, other ) { }
		public DSCrossbarDialogs( IVclContainer container, int handle ) : base( container, handle ) { }
	}

	/// <summary>The audio capture device settings; a subclass asks its engine for the device list.</summary>
	public class DSAudioCaptureDevice : VclProperty
	{
		public virtual bool GetDeviceList( Strings ADevicesList ) { return false; }

		public DSAudioCaptureDevice() { }
		public DSAudioCaptureDevice( int handle ) : base( handle ) { }
		public DSAudioCaptureDevice( IVclContainer container, int handle, DSAudioCaptureDevice other ) : base( container, handle, other ) { }
		public DSAudioCaptureDevice( IVclContainer container, int handle ) : base( container, handle ) { }
		public DSAudioCaptureDevice( IVclContainer container, string property_name, DSAudioCaptureDevice other ) : base( container, property_name, other ) { }
		public DSAudioCaptureDevice( IVclContainer container, string property_name ) : base( container, property_name ) { }
		public DSAudioCaptureDevice( IVclContainer container ) : base( container ) { }
	}

	/// <summary>An item of a device list.</summary>
	public class DSDeviceItem : VclCollectionItem
	{
		public DSDeviceItem() { }
		public DSDeviceItem( int handle ) : base( handle ) { }
		public DSDeviceItem( IVclContainer container, int handle, DSDeviceItem other ) : base( container, handle, other ) { }
		public DSDeviceItem( IVclContainer container, int handle ) : base( container, handle ) { }
		public DSDeviceItem( IVclContainer container, string property_name, DSDeviceItem other ) : base( container, property_name, other ) { }
		public DSDeviceItem( IVclContainer container, string property_name ) : base( container, property_name ) { }
		public DSDeviceItem( IVclContainer container ) : base( container ) { }
	}

	/// <summary>A property page (dialog) of an audio capture device, as the engine numbers them.</summary>
	public enum DSCaptureDialog
	{
	}
}
