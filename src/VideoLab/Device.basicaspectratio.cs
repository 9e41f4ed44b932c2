/*
 * Exposes a video aspect ratio as two read-only values, Height and Width, each read straight from
 * native functions using the handle returned by Get_Own_Handle. All constructors forward their
 * arguments unchanged to the VclProperty base, and disposal hands cleanup to the base class.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Ixvotix.VideoLab
{
///
/// Class BasicAspectRatio
///
[Description("Information about the video aspect ratio.")]
[System.ComponentModel.ToolboxItem(false)]
public class BasicAspectRatio : Vcl.VclProperty
{
	#region Fields
	#endregion

	#region Properties
	/// <summary>
	/// Hidden serialization and Browsable(false) keep this read-only value out of generated
	/// designer code and the property grid.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	[Description("Returns the Height of the aspect ratio.")]
	public UInt32
	Height
	{
		get
		{
		// Every read makes a fresh native call with the current handle, so the result reflects the
		// native state at that moment.
		UInt32 ResultValue = Ixvotix.VideoLab.Native.TVLBasicAspectRatio.GetHeight( Get_Own_Handle() );
		return ResultValue;
		}
	}

	[Description("Returns the Width of the aspect ratio.")]
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public UInt32
	Width
	{
		get
		{
		// Queried the same way as Height, through its own native getter.
		UInt32 ResultValue = Ixvotix.VideoLab.Native.TVLBasicAspectRatio.GetWidth( Get_Own_Handle() );
		return ResultValue;
		}
	}

	#endregion

	#region Methods
	public override void VCL_DestroyIntStorge()
	{
		base.VCL_DestroyIntStorge();
	}
	
	public BasicAspectRatio( Int32 handle ) : 
		base( handle ) 
	{
	}
	public BasicAspectRatio( Vcl.IVclContainer container, int handle, BasicAspectRatio other ) : base( container, handle, other ) 
	{
	}
	public BasicAspectRatio( Vcl.IVclContainer container, int handle ) : base( container, handle ) 
	{
	}
	public BasicAspectRatio( Vcl.IVclContainer container, string property_name, BasicAspectRatio other) : 
		base(container, property_name, other)
	{
	}

	public BasicAspectRatio( Vcl.IVclContainer container, string property_name ) : 
		base(container, property_name)
	{
	}

	public BasicAspectRatio( Vcl.IVclContainer container ) : 
		base(container)
	{
	}

	public BasicAspectRatio()
	{
	}
	#endregion

	#region Events Dispatch Functions
	#endregion

	#region Event Handlers Setup
	#endregion

	#region IDisposable Support
	private void DisposeEvents()
	{
	}

	protected override void Dispose( bool disposing )
	{
		// The finally block makes base.Dispose(true) run even if DisposeEvents throws, while the
		// non-disposing path goes straight to base.Dispose(false).
		if ( disposing )
			try
			{
				DisposeEvents();
			}
			finally
			{
				base.Dispose( true );
			}
		else
			base.Dispose( false );
	}
	#endregion
}

}
