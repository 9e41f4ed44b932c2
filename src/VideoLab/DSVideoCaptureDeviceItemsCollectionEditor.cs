/*
 * Supplies the designer's collection editor for DSVideoCaptureDeviceItems holding
 * DSVideoCaptureDeviceItem entries, with all behaviour inherited from the generic VCL editor.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;

namespace Ixvotix.VideoLab
{
	class DSVideoCaptureDeviceItemsCollectionEditor : Vcl.VCLCustomCollectionEditor<DSVideoCaptureDeviceItems, DSVideoCaptureDeviceItem>
	{
		public DSVideoCaptureDeviceItemsCollectionEditor( Type type ) : base( type )
		{
		}
	}

}
