using Vcl;

namespace Ixvotix.VideoLab
{
	/// <summary>The video capture device settings of DSCapture, bound to its native sub-object.</summary>
	[System.ComponentModel.Description( "DirectShow Video Capture Device settings class." )]
	[System.ComponentModel.ToolboxItem( false )]
	public class DSVideoCaptureDevice : VclProperty
	{
		public DSVideoCaptureDevice( IVclContainer container, string property_name, DSVideoCaptureDevice other ) : base( container, property_name, other ) { }
		public DSVideoCaptureDevice( IVclContainer container, string property_name ) : base( container, property_name ) { }
	}

	/// <summary>A list of video capture devices; each item is bound to a native item of the list.</summary>
	public class DSVideoCaptureDeviceItems : VclCollectionProperty<DSVideoCaptureDeviceItem>
	{
		protected override DSVideoCaptureDeviceItem CreateInstance( IVclContainer container, string property_name, DSVideoCaptureDeviceItem other )
		{
			return new DSVideoCaptureDeviceItem( container, property_name, other );
		}

		protected override DSVideoCaptureDeviceItem CreateInstance( int CollectionItem )
		{
			return new DSVideoCaptureDeviceItem( CollectionItem );
		}

		protected override DSVideoCaptureDeviceItem CreateInstance()
		{
			return new DSVideoCaptureDeviceItem();
		}
	}
}
