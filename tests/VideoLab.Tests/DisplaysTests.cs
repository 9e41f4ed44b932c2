/*
 * Tests the image displays, the DS display, the video preview and its dock, the display layers and
 * the small settings objects. Each test builds components in C#, then finds their native objects
 * through NativeEngine, either by handle or by child name, and compares class names, property
 * values and the recorded call lists. Setup often runs between BeginInit and EndInit, to show that
 * values set before a native object exists are replayed when EndInit runs. Events are driven with
 * NativeEngine.Raise on a handle, and a null result from Raise after the last handler is removed
 * shows the binding is gone.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;

namespace VideoLab.Tests
{
	/// <summary>The displays, the video preview and the small settings classes, as a program joins them.</summary>
	public class DisplaysTests
	{
		/// <summary>
		/// Runs the setter between BeginInit and EndInit, as a designer does, so assertions made
		/// afterwards see what EndInit applied; returns the same component so it can be used
		/// inline.
		/// </summary>
		static T Designed<T>( T component, System.Action set ) where T : ISupportInitialize
		{
			component.BeginInit();
			set();
			component.EndInit();
			return component;
		}

		/// <summary>
		/// Finds a named sub-object of the owner's native object; tests compare it with a wrapper's
		/// handle to show which native child the wrapper is bound to.
		/// </summary>
		static int Child( Vcl.VclControl owner, string name ) { return NativeEngine.GetChild( owner.Get_Own_Handle(), name ); }

		[Fact]
		public void ImageDisplayOnAFormShowsTheStreamOfItsSourcePin()
		{
			using( var form = new Form() )
			using( var components = new Container() )
			{
				var player = new AVIPlayer();
				var display = new ImageDisplay( components );
				// AutoClear and the pin connection are set while the display is still
				// initializing, so they must survive until EndInit.
				Designed( display, () =>
				{
					display.AutoClear = true;
					display.InputPin.Connect( player.OutputPin );
				} );
				form.Controls.Add( display );
				// Set after initialization, so the value goes straight to the native AspectRatio
				// child, which is read back as 16u below.
				display.AspectRatio.Width = 16;

				int h = display.Get_Own_Handle();
				Assert.Equal( "TVLImageDisplay", NativeEngine.Find( h ).ClassName );
				Assert.Equal( 1, NativeEngine.Get<int>( h, "AutoClear" ) );
				Assert.Equal( 16u, NativeEngine.Get<uint>( Child( display, "AspectRatio" ), "Width" ) );
				Assert.True( display.InputPin.IsConnectedTo( player.OutputPin ) );
				// Nothing in the test sets a colour, so this checks that the display's default
				// background is black.
				Assert.Equal( System.Drawing.Color.Black.ToArgb(), display.BackColor.ToArgb() );
			}
		}

		[Fact]
		public void StillImagesAndClearReachTheDisplaysNativeObject()
		{
			var display = new ImageDisplay();
			var ds = new DSImageDisplay();
			var bitmap = new Ixvotix.VideoLab.Bitmap();
			// The library Bitmap has a native object of its own, found through its function handle
			// rather than its own handle.
			Assert.NotNull( NativeEngine.Find( bitmap.Get_VCL_FunctionHandle() ) );

			// Each overload leaves its own record: the library bitmap by its handle, a
			// System.Drawing bitmap by its size ("4x3") and a VideoBuffer by the number it was
			// built with (7).
			display.DisplayBitmap( bitmap );
			display.DisplayBitmap( new System.Drawing.Bitmap( 4, 3 ) );
			display.DisplayImage( new VideoBuffer( 7 ) );
			display.Clear();
			ds.Clear();

			var expected = new List<string> { "DisplayBitmap(" + bitmap.Get_VCL_FunctionHandle() + ")", "DisplayBitmap(4x3)", "DisplayImage(7)", "Clear" };
			Assert.Equal( expected, NativeEngine.Find( display.Get_Own_Handle() ).Calls );
			// The DS display's list holds only its own Clear, so calls are recorded per native
			// object.
			Assert.Equal( new List<string> { "Clear" }, NativeEngine.Find( ds.Get_Own_Handle() ).Calls );
		}

		[Fact]
		public void DSImageDisplayPassesTheRendererEventsToItsHandlers()
		{
			using( var components = new Container() )
			{
				var display = new DSImageDisplay( components );
				var senders = new List<object>();
				Designed( display, () =>
				{
					// One handler keeps the sender and the other keeps the EventArgs, so the two
					// assertions at the end cover both arguments.
					display.FullScreenLost += ( s, e ) => senders.Add( s );
					display.WindowDestroyed += ( s, e ) => senders.Add( e );
					display.FullScreen = true;
					display.UseVMR = true;
					display.ShowCursor = false;
				} );
				display.Start( 640, 480, VideoFormat.RGB );

				int h = display.Get_Own_Handle();
				Assert.Equal( 1, NativeEngine.Get<int>( h, "FullScreen" ) );
				Assert.Equal( 1, NativeEngine.Get<int>( h, "UseVMR" ) );
				Assert.Equal( 0, NativeEngine.Get<int>( h, "ShowCursor" ) );
				// The Graph wrapper must be bound to the native child named "Graph", not to a
				// separate object.
				Assert.Equal( Child( display, "Graph" ), display.Graph.Get_Own_Handle() );
				Assert.Equal( new List<string> { "Start(640, 480, RGB)" }, NativeEngine.Find( h ).Calls );

				NativeEngine.Raise( h, "OnFullScreenLost" );
				NativeEngine.Raise( h, "OnWindowDestroyed" );
				Assert.Same( display, senders[ 0 ] );
				Assert.IsType<System.EventArgs>( senders[ 1 ] );
			}
		}

		[Fact]
		public void DockedPreviewPassesTheMouseToItsHandlers()
		{
			// Creates the native preview directly by class name and wraps that handle, so the
			// preview has no managed owner.
			int h = NativeEngine.Create( "TVLDSVideoPlayer.VideoPreview" );
			var preview = new DSVideoPreview( h );
			var dock = new DSVideoPreviewDock();
			var events = new List<MouseEventArgs>();
			preview.PreviewDock = dock;
			preview.Enabled = true;
			preview.Visible = false;
			preview.MouseDown += ( s, e ) => { Assert.Same( preview, s ); events.Add( e ); };
			preview.MouseUp += ( s, e ) => events.Add( e );
			preview.MouseMove += ( s, e ) => events.Add( e );

			// Arguments are button, shift byte, x and y; mbRight at (10, 20) must arrive as
			// MouseButtons.Right with the same coordinates.
			NativeEngine.Raise( h, "OnMouseDown", Vcl.MouseButton.mbRight, (byte)0, 10, 20 );
			NativeEngine.Raise( h, "OnMouseUp", Vcl.MouseButton.mbLeft, (byte)0, 11, 21 );
			// A move carries no button, which is why the third event's Button is
			// MouseButtons.None.
			NativeEngine.Raise( h, "OnMouseMove", (byte)0, 12, 22 );

			Assert.Equal( dock.Get_Own_Handle(), NativeEngine.Get<int>( h, "PreviewDock" ) );
			// Assigning the dock also adds the preview to the dock's CompLinks.
			Assert.Contains( preview, dock.CompLinks );
			Assert.Equal( 1, NativeEngine.Get<int>( h, "Enabled" ) );
			Assert.Equal( 0, NativeEngine.Get<int>( h, "Visible" ) );
			Assert.Equal( new[] { MouseButtons.Right, MouseButtons.Left, MouseButtons.None }, events.Select( e => e.Button ).ToArray() );
			Assert.Equal( new[] { 10, 11, 12 }, events.Select( e => e.X ).ToArray() );
			Assert.Equal( new[] { 20, 21, 22 }, events.Select( e => e.Y ).ToArray() );
		}

		[Fact]
		public void LayersAndElementsOpenTheirClassesWithPositionAndSize()
		{
			var layer = new ImageDisplayLayer();
			var element = new ExternalImageDisplayElement();
			var matrix = new ExternalImageDisplayMatrixLayer();

			Assert.Equal( "TVLImageDisplayLayer", NativeEngine.Find( layer.Get_Own_Handle() ).ClassName );
			Assert.Equal( "TVLExternalImageDisplayElement", NativeEngine.Find( element.Get_Own_Handle() ).ClassName );
			Assert.Equal( "TVLExternalImageDisplayMatrixLayer", NativeEngine.Find( matrix.Get_Own_Handle() ).ClassName );
			// The layer is left out because only the two elements expose Position and Size.
			foreach( BasicImageDisplayElement e in new BasicImageDisplayElement[] { element, matrix } )
			{
				Assert.Equal( Child( e, "Position" ), e.Position.Get_Own_Handle() );
				Assert.Equal( Child( e, "Size" ), e.Size.Get_Own_Handle() );
			}
		}

		[Fact]
		public void SettingsBufferUntilTheirOwnerHasANativeObjectThenWriteThrough()
		{
			using( var components = new Container() )
			{
				var owner = new ImageDisplay( components );
				// Each settings object is given its owner and a child name before the owner has a
				// native object, so its values must be held until then.
				var transparency = new Transparency( owner, "Transparency" );
				var offset = new Offset( owner, "Offset" );
				var anchor = new Ixvotix.VideoLab.Point( owner, "Anchor" );
				var region = new OptionalRectRegion( owner, "WorkArea" );
				Designed( owner, () =>
				{
					transparency.TransparentColor = System.Drawing.Color.Red;
					transparency.TransparentSource = TransparentSource.Bottom_Left;
					transparency.UseWithAlphaChannel = false;
					offset.CX = -5;
					anchor.X = 3;
					region.Enabled = true;
					region.Left = 8;
					region.Width = 320;
					// Still inside initialization, so no native object exists yet, but the region
					// already reads back its buffered Width.
					Assert.Equal( 0, owner.Get_Own_Handle() );
					Assert.Equal( 320, region.Width );
				} );
				// Set after EndInit, so this value is written straight to the native Anchor child.
				anchor.Y = 4;

				// Red arrives as 0x0000FF because the native colour value keeps red in the low
				// byte.
				Assert.Equal( 0x0000FF, NativeEngine.Get<int>( Child( owner, "Transparency" ), "TransparentColor" ) );
				Assert.NotNull( NativeEngine.Get( Child( owner, "Transparency" ), "TransparentSource" ) );
				Assert.Equal( -5, NativeEngine.Get<int>( Child( owner, "Offset" ), "CX" ) );
				Assert.Equal( 4, NativeEngine.Get<int>( Child( owner, "Anchor" ), "Y" ) );
				int workArea = Child( owner, "WorkArea" );
				Assert.Equal( new[] { 1, 8, 320 }, new[] { "Enabled", "Left", "Width" }.Select( n => NativeEngine.Get<int>( workArea, n ) ).ToArray() );
				Assert.False( transparency.UseWithAlphaChannel );
				Assert.Equal( new[] { 3, 4 }, new[] { (int)anchor.X, anchor.Y } );
			}
		}

		[Fact]
		public void ComponentWithANativeObjectTakesItsValuesIntoStorageUntilEndInit()
		{
			// Created without a container, the display has a native object at once, so its
			// AspectRatio child can be looked up before BeginInit.
			var display = new ImageDisplay();
			int ratio = Child( display, "AspectRatio" );
			// Written before BeginInit, this value goes straight to the native object.
			display.AspectRatio.Width = 4;
			( (ISupportInitialize)display ).BeginInit();
			display.AspectRatio.Height = 3;
			display.AutoClear = true;
			// Height was set during the update, so the native value is still 0 while the managed
			// getter keeps answering from storage.
			Assert.Equal( 0u, NativeEngine.Get<uint>( ratio, "Height" ) );
			Assert.Equal( 4u, display.AspectRatio.Width );
			( (ISupportInitialize)display ).EndInit();

			// EndInit flushes the stored values: Width 4 is kept and Height 3 arrives.
			Assert.Equal( new[] { 4u, 3u }, new[] { NativeEngine.Get<uint>( ratio, "Width" ), NativeEngine.Get<uint>( ratio, "Height" ) } );
			Assert.Equal( 1, NativeEngine.Get<int>( display.Get_Own_Handle(), "AutoClear" ) );
			Assert.NotNull( NativeEngine.Get( ratio, "Mode" ) );
		}

		[Fact]
		public void PreviewMadeBeforeItsOwnerReplaysValuesDockAndHandlers()
		{
			using( var components = new Container() )
			{
				var owner = new ImageDisplay( components );
				var dock = new DSVideoPreviewDock();
				// The preview is bound to its owner by child name before the owner's native object
				// exists, so its values, dock and handler are held until EndInit.
				var preview = new DSVideoPreview( owner, "VideoPreview" );
				int downs = 0;
				Designed( owner, () =>
				{
					preview.Enabled = true;
					preview.Visible = false;
					preview.PreviewDock = dock;
					preview.MouseDown += ( s, e ) => downs ++;
				} );

				int h = Child( owner, "VideoPreview" );
				Assert.Equal( new[] { 1, 0, dock.Get_Own_Handle() }, new[] { "Enabled", "Visible", "PreviewDock" }.Select( n => NativeEngine.Get<int>( h, n ) ).ToArray() );
				// Raising on the native child reaches the handler that was added during
				// initialization, and it runs exactly once.
				NativeEngine.Raise( h, "OnMouseDown", Vcl.MouseButton.mbLeft, (byte)0, 1, 1 );
				Assert.Equal( 1, downs );
			}
		}

		[Fact]
		public void RemovedHandlerStopsAndTheLastRemovalUnbinds()
		{
			int h = NativeEngine.Create( "TVLDSVideoPlayer.VideoPreview" );
			var preview = new DSVideoPreview( h );
			var display = new DSImageDisplay();
			var calls = new List<string>();
			// a and b are each added to both mouse events so that removing a can be checked on
			// each of them.
			MouseEventHandler a = ( s, e ) => calls.Add( "a" ), b = ( s, e ) => calls.Add( "b" );
			System.EventHandler c = ( s, e ) => calls.Add( "c" ), d = ( s, e ) => calls.Add( "d" );
			preview.MouseMove += a;
			preview.MouseMove += b;
			preview.MouseUp += a;
			preview.MouseUp += b;
			display.FullScreenLost += c;
			display.FullScreenLost += d;
			preview.MouseMove -= a;
			preview.MouseUp -= a;
			display.FullScreenLost -= c;

			NativeEngine.Raise( h, "OnMouseMove", (byte)0, 0, 0 );
			NativeEngine.Raise( h, "OnMouseUp", Vcl.MouseButton.mbLeft, (byte)0, 0, 0 );
			NativeEngine.Raise( display.Get_Own_Handle(), "OnFullScreenLost" );
			// After a and c are removed, only b (once per mouse event) and d run, which gives b,
			// b, d.
			Assert.Equal( new List<string> { "b", "b", "d" }, calls );

			preview.MouseMove -= b;
			preview.MouseUp -= b;
			// Once the last handler of an event is gone, Raise returns null, showing that the
			// native event is no longer bound.
			Assert.Null( NativeEngine.Raise( h, "OnMouseMove", (byte)0, 0, 0 ) );
			Assert.Null( NativeEngine.Raise( h, "OnMouseUp", Vcl.MouseButton.mbLeft, (byte)0, 0, 0 ) );
		}

		[Fact]
		public void NewDockTakesThePreviewFromTheOldOneAndCopiesKeepIt()
		{
			int h = NativeEngine.Create( "TVLDSCapture.VideoPreview" );
			var preview = new DSVideoPreview( h );
			var first = new DSVideoPreviewDock();
			var second = new DSVideoPreviewDock();
			preview.PreviewDock = first;
			// Moving to a second dock must also remove the preview from the first dock's links.
			preview.PreviewDock = second;

			Assert.Empty( first.CompLinks );
			Assert.Contains( preview, second.CompLinks );
			Assert.Equal( second.Get_Own_Handle(), NativeEngine.Get<int>( h, "PreviewDock" ) );

			preview.Enabled = true;
			// The three-argument constructor copies the source preview's dock and Enabled value,
			// and joins the copy to that dock's links.
			var copy = new DSVideoPreview( new ImageDisplay(), "VideoPreview", preview );
			Assert.Same( second, copy.PreviewDock );
			Assert.Contains( copy, second.CompLinks );
			Assert.True( copy.Enabled );

			// Clearing the dock writes 0 to the native object and removes the preview from the old
			// dock's links.
			preview.PreviewDock = null;
			Assert.Equal( 0, NativeEngine.Get<int>( h, "PreviewDock" ) );
			Assert.DoesNotContain( preview, second.CompLinks );
		}

		[Fact]
		public void DisposingADisplayUnbindsItsEventsAndDestroysItsObjects()
		{
			var display = new DSImageDisplay();
			int h = display.Get_Own_Handle();
			int graph = display.Graph.Get_Own_Handle();
			display.WindowDestroyed += ( s, e ) => { };
			var pin = display.InputPin;

			// Dispose is called twice, and the second call must not throw.
			display.Dispose();
			display.Dispose();
			Assert.Null( NativeEngine.Find( h ) );
			// Disposing the display also destroys its Graph child's native object, unregisters its
			// pin and resets its handle to 0.
			Assert.Null( NativeEngine.Find( graph ) );
			Assert.False( pin.IsRegistered );
			Assert.Equal( 0, display.Get_Own_Handle() );
		}
	}
}
