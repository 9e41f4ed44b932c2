/*
 * Exposes a video stream's interlacing details as a read-only VclProperty. FirstField and
 * Interlaced are not kept in the object but are read from TVLDSVideoInterlacing each time, using
 * the handle from Get_Own_Handle. Both are hidden from the property browser and from designer
 * serialization.
 */
using Vcl;
using System.ComponentModel;
using Ixvotix.VideoLab.Native;

namespace Ixvotix.VideoLab
{
[System.ComponentModel.Description("Information about the video interlacing.")]
[ToolboxItem(false)]
public class DSVideoInterlacing : VclProperty
{
	[Browsable(false)]	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]	
	[System.ComponentModel.Description("Returns the index of the first field.")]	
	public int FirstField
	{
		get
		{
			// Nothing is cached, so two reads can return different values if the native state
			// changes between them.
			return TVLDSVideoInterlacing.GetFirstField(Get_Own_Handle());
		}
	}

	[System.ComponentModel.Description("Returns if the interlacing is present.")]	
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]	
	[Browsable(false)]	
	public bool Interlaced
	{
		get
		{
			return TVLDSVideoInterlacing.GetInterlaced(Get_Own_Handle());
		}
	}

	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}

	void Dispose()
	{
	}

	/// <summary>
	/// With disposing false, only the base path runs. Otherwise local cleanup comes first, and
	/// base.Dispose(true) still runs from the finally block if that cleanup throws.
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

	public DSVideoInterlacing( int handle ) : base(handle)
	{
	}

	public DSVideoInterlacing(IVclContainer container, int handle, DSVideoInterlacing other) : base(container, handle, other)
	{
	}

	public DSVideoInterlacing(IVclContainer container, int handle) : base(container, handle)
	{
	}

	public DSVideoInterlacing(IVclContainer container, string property_name, DSVideoInterlacing other) : base(container, property_name, other)
	{
	}

	public DSVideoInterlacing(IVclContainer container, string property_name) : base(container, property_name)
	{
	}

	public DSVideoInterlacing(IVclContainer container) : base(container)
	{
	}

	public DSVideoInterlacing() : base()
	{
	}

}
}
