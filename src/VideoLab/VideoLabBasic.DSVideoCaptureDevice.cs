/*
 * Defines the collection item type for DirectShow video capture devices. It holds no state of its
 * own: its overrides and constructors pass straight through to DSDeviceItem, and disposal adds one
 * local cleanup step in front of the base class's own disposal.
 */
using Vcl;
using System.ComponentModel;
using Ixvotix.LatticeCL;
using Ixvotix.AudioLab;
using Ixvotix.MediaLab.Native;
using Ixvotix.StreamingLab;
using Ixvotix.StreamingLab.Native;
using Ixvotix.AudioLab.Native;
using Microsoft.VisualC;

namespace Ixvotix.VideoLab
{
[ToolboxItem(false)]
[System.ComponentModel.Description("DirectShow video capture device collection item.")]
public class DSVideoCaptureDeviceItem : DSDeviceItem
{
	public override void VCLUpdate()
	{
		base.VCLUpdate();
	}

	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}

	void Dispose()
	{
	}

	/// <summary>
	/// With disposing false, only base.Dispose(false) runs and the local step is skipped. Otherwise
	/// the local Dispose() runs first, and the finally block still calls base.Dispose(true) if that
	/// step throws.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( !disposing )
		{
			base.Dispose( false );
			return;
		}

		try
		{
			Dispose();
		}

		finally
		{
			base.Dispose( true );
		}
	}

	public DSVideoCaptureDeviceItem( int handle ) : base(handle)
	{
	}

	public DSVideoCaptureDeviceItem(IVclContainer container, int handle, DSVideoCaptureDeviceItem other) : base(container, handle, other)
	{
	}

	public DSVideoCaptureDeviceItem(IVclContainer container, int handle) : base(container, handle)
	{
	}

	public DSVideoCaptureDeviceItem(IVclContainer container, string property_name, DSVideoCaptureDeviceItem other) : base(container, property_name, other)
	{
	}

	public DSVideoCaptureDeviceItem(IVclContainer container, string property_name) : base(container, property_name)
	{
	}

	public DSVideoCaptureDeviceItem(IVclContainer container) : base(container)
	{
	}

	public DSVideoCaptureDeviceItem() : base()
	{
	}

}
}
