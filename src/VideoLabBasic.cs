/*
 * Wraps native video-mode data in managed classes. VideoModes is a list whose indexer and Count
 * call native functions on its own handle, and each item it returns is a new VideoModeFormat built
 * from the native handle for that entry. VideoModeFormat reads each of its values by name through
 * a generic native integer-property call on its handle and converts the result to int, so nothing
 * is cached and every read goes to native code. Neither class holds managed fields of its own, and
 * their disposal work is done by the base class.
 */
namespace Ixvotix
{
	namespace VideoLab
	{
		[System.ComponentModel.ToolboxItem(false)]
		[System.ComponentModel.Description("Video mode class.")]
		public class VideoModeFormat : Vcl.VclProperty
		{
			[System.ComponentModel.Description("The Width of the video format as returned by DirectShow.")]
			[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
			[System.ComponentModel.Browsable(false)]
			public int Width
			{
				get
				{
					// Every getter in this class follows this pattern: the string literal alone
					// picks which native property is read from the object behind Get_VCL_Handle(),
					// so it has to stay in step with the native property name, and Convert.ToInt32
					// turns the returned value into an int.
					int result = System.Convert.ToInt32(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(),"Width"));
					return result;
				}
			}
			[System.ComponentModel.Description("The Height of the video format as returned by DirectShow.")]
			[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
			[System.ComponentModel.Browsable(false)]
			public int Height
			{
				get
				{
					int result = System.Convert.ToInt32(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(),"Height"));
					return result;
				}
			}
			[System.ComponentModel.Description("The minimum frame duration, in 100-nanosecond units.")]
			[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
			[System.ComponentModel.Browsable(false)]
			public int MinFrames
			{
				get
				{
					// Despite the name, this is a duration, not a count of frames. In
					// 100-nanosecond units a value of 333333 is about 1/30 s, or 10,000,000 /
					// 333,333 ≈ 30 frames per second, so the minimum duration matches the highest
					// frame rate.
					int result = System.Convert.ToInt32(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(),"MinFrames"));
					return result;
				}
			}
			[System.ComponentModel.Description("The maximum frame duration, in 100-nanosecond units.")]
			[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
			[System.ComponentModel.Browsable(false)]
			public int MaxFrames
			{
				get
				{
					// The longest frame duration matches the lowest frame rate. For example,
					// 666666 units is 10,000,000 / 666,666 ≈ 15 frames per second.
					int result = System.Convert.ToInt32(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(),"MaxFrames"));
					return result;
				}
			}
			[System.ComponentModel.Description("The minimal available Width.")]
			[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
			[System.ComponentModel.Browsable(false)]
			public int MinWidth
			{
				get
				{
					int result = System.Convert.ToInt32(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(),"MinWidth"));
					return result;
				}
			}
			[System.ComponentModel.Description("The maximal available Width.")]
			[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
			[System.ComponentModel.Browsable(false)]
			public int MaxWidth
			{
				get
				{
					int result = System.Convert.ToInt32(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(),"MaxWidth"));
					return result;
				}
			}
			[System.ComponentModel.Description("The minimal available Height.")]
			[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
			[System.ComponentModel.Browsable(false)]
			public int MinHeight
			{
				get
				{
					int result = System.Convert.ToInt32(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(),"MinHeight"));
					return result;
				}
			}
			[System.ComponentModel.Description("The maximal available Height.")]
			[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
			[System.ComponentModel.Browsable(false)]
			public int MaxHeight
			{
				get
				{
					int result = System.Convert.ToInt32(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(),"MaxHeight"));
					return result;
				}
			}
			[System.ComponentModel.Description("The width step from MinHeight to MaxHeight for the available formats.")]
			[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
			[System.ComponentModel.Browsable(false)]
			public int WidthStep
			{
				get
				{
					// The value is read as it comes from native code, with no check against
					// MinWidth or MaxWidth.
					int result = System.Convert.ToInt32(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(),"WidthStep"));
					return result;
				}
			}
			[System.ComponentModel.Description("The height step from MinHeight to MaxHeight for the available formats.")]
			[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
			[System.ComponentModel.Browsable(false)]
			public int HeightStep
			{
				get
				{
					// Read the same way as WidthStep, with no check against MinHeight or
					// MaxHeight.
					int result = System.Convert.ToInt32(Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(),"HeightStep"));
					return result;
				}
			}
			/// <summary>
			/// Adds no storage of its own, so the override only defers to the base class.
			/// </summary>
			public override void VCL_DestroyIntStorge()
			{
				base.VCL_DestroyIntStorge();
			}

			/// <summary>
			/// Wraps an existing native handle; the VideoModes indexer uses this constructor for
			/// each item it returns.
			/// </summary>
			public VideoModeFormat(int handle) : 
				base(handle)
			{
			}

			public VideoModeFormat(Vcl.IVclContainer container, int handle, Ixvotix.VideoLab.VideoModeFormat other) : 
				base(container,handle,other)
			{
			}

			public VideoModeFormat(Vcl.IVclContainer container, int handle) : 
				base(container,handle)
			{
			}


			/// <summary>
			/// Passes the container and property name to the base class, which decides how the
			/// native object is located.
			/// </summary>
			public VideoModeFormat(Vcl.IVclContainer container, string property_name, Ixvotix.VideoLab.VideoModeFormat other) : 
				base(container,property_name, other)
			{
			}

			public VideoModeFormat(Vcl.IVclContainer container, string property_name) : 
				base(container,property_name)
			{
			}

			public VideoModeFormat(Vcl.IVclContainer container) : 
				base(container)
			{
			}

			public VideoModeFormat()
			{
			}

			/// <summary>
			/// An empty hook that Dispose(true) runs before releasing the base class.
			/// </summary>
			void Internal_Dispose( )
			{
			}

			protected override void Dispose(bool disposing)
			{
				// When disposing, Internal_Dispose runs inside try so that base.Dispose(true)
				// still runs if it throws. On the finalizer path the hook is skipped and only
				// base.Dispose(false) is called.
				if (disposing)
				{
					try
					{
						Internal_Dispose();
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
					base.Dispose(false);
			}

		}

		[System.ComponentModel.ToolboxItem(false)]
		[System.ComponentModel.Description("List of video modes available for a particular device.")]
		public class VideoModes : Vcl.VclProperty
		{
			[System.ComponentModel.Description("Access to individual video mode from the list.")]
			[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
			[System.ComponentModel.Browsable(false)]
			[System.Runtime.CompilerServices.IndexerName("Items")]
			public VideoModeFormat this[int Index]
			{
				get
				{
					// Asks native code for the handle of the entry at Index on this list's own
					// handle and wraps it in a fresh VideoModeFormat. Two reads of the same index
					// therefore give two distinct wrapper objects. Index is not checked here, so
					// handling of out-of-range values is left to the native call.
					Ixvotix.VideoLab.VideoModeFormat result = new Ixvotix.VideoLab.VideoModeFormat(Ixvotix.VideoLab.Native.TVLVideoModes.GetItem(Get_Own_Handle(),Index));
					return result;
				}
			}
			[System.ComponentModel.Description("Count of video modes available for the device.")]
			[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
			[System.ComponentModel.Browsable(false)]
			public int Count
			{
				get
				{
					// Queried from native code on every access and not cached, so a loop condition
					// that uses Count calls into native code on each pass.
					int result = System.Convert.ToInt32(Ixvotix.VideoLab.Native.TVLVideoModes.GetCount(Get_Own_Handle()));
					return result;
				}
			}
			/// <summary>
			/// There is no extra storage here either; the call only reaches the base
			/// implementation.
			/// </summary>
			public override void VCL_DestroyIntStorge()
			{
				base.VCL_DestroyIntStorge();
			}

			/// <summary>
			/// Wraps an existing native list handle, which the indexer and Count then pass to
			/// native code through Get_Own_Handle().
			/// </summary>
			public VideoModes(int handle) : 
				base(handle)
			{
			}

			public VideoModes(Vcl.IVclContainer container, int handle, Ixvotix.VideoLab.VideoModes other) : 
				base(container,handle,other)
			{
			}

			public VideoModes(Vcl.IVclContainer container, int handle) : 
				base(container,handle)
			{
			}


			public VideoModes(Vcl.IVclContainer container, string property_name, Ixvotix.VideoLab.VideoModes other) : 
				base(container,property_name, other)
			{
			}

			public VideoModes(Vcl.IVclContainer container, string property_name) : 
				base(container,property_name)
			{
			}

			public VideoModes(Vcl.IVclContainer container) : 
				base(container)
			{
			}

			public VideoModes()
			{
			}

			void Internal_Dispose( )
			{
			}

			protected override void Dispose(bool disposing)
			{
				// Follows the same pattern as VideoModeFormat: the empty hook runs first, and the
				// finally block makes sure base.Dispose(true) always follows it.
				if (disposing)
				{
					try
					{
						Internal_Dispose();
					}
					finally
					{
						base.Dispose(true);
					}
				}
				else
					base.Dispose(false);
			}

		}

	}

}
