/*
 * Runs the capture wrappers DSCapture and Capture against NativeEngine and checks both sides
 * agree. Each test sets wrapper properties, calls methods or hooks events, then writes values
 * straight onto native handles or named sub-objects reached through Child, raises native events
 * with NativeEngine.Raise, and asserts on what each side reads back. Most tests use the
 * parameterless constructor, so the native object exists at once and every write lands
 * immediately. The designer-style tests instead build through a Container and bracket the setup
 * with BeginInit/EndInit, so values wait in the wrapper's storage until EndInit. Native call order
 * is read from the Calls list of the object that NativeEngine.Find returns.
 */
using System.ComponentModel;
using System.Linq;
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;

namespace VideoLab.Tests
{
	/// <summary>The capture components' jobs, then the rules they rest on.</summary>
	public class CaptureTests
	{
		/// <summary>
		/// Handle of the sub-object with this name under native handle h; nested calls reach deeper
		/// objects, such as VideoModes then Item1.
		/// </summary>
		static int Child( int h, string name ) { return NativeEngine.GetChild( h, name ); }

		[Fact]
		public void DSCaptureCapturesFromADeviceAndDescribesTheStream()
		{
			// Built with no container, so the native object is open from the start and h below is
			// already nonzero.
			using( var capture = new DSCapture() )
			{
				int h = capture.Get_Own_Handle();
				capture.VideoSize.Current = false;
				capture.VideoSize.Width = 640;
				capture.FrameRate.Current = false;
				capture.FrameRate.Rate = 25;
				capture.VideoFormat = VideoFormat.CUSTOM;
				capture.UseHardwareCompression = true;
				capture.Enabled = false;
				int stops = 0;
				capture.Stopped += ( s, e ) => stops ++;

				// The Open call is checked both by its return value and by the Opened property it
				// should set.
				Assert.True( capture.Open() );
				Assert.True( capture.Opened );
				capture.Start();
				// From here the test plays the device: it writes stream facts on the native side,
				// and the asserts below expect the wrapper's read-only properties to report them.
				NativeEngine.Set( h, "Width", 640 );
				NativeEngine.Set( h, "Height", 480 );
				NativeEngine.Set( h, "FramePeriod", 400000L );
				NativeEngine.Set( Child( h, "AspectRatio" ), "Width", 16 );
				NativeEngine.Set( Child( h, "Interlacing" ), "Interlaced", 1 );
				NativeEngine.Set( Child( h, "VideoModes" ), "Count", 2 );
				NativeEngine.Set( Child( Child( h, "VideoModes" ), "Item1" ), "MaxWidth", 720 );
				NativeEngine.Set( h, "AvailableVideoDialogs", 3 );
				NativeEngine.Raise( h, "OnStop" );
				Assert.True( capture.ShowVideoDialog( (DSCaptureDialog)1 ) );
				Assert.True( capture.ShowAudioDialog( (Ixvotix.AudioLab.DSCaptureDialog)2 ) );
				capture.Stop();
				capture.Close();

				Assert.Equal( 1, stops );
				Assert.False( capture.Opened );
				// The expected list is in call order, so it checks both which native methods ran
				// and their sequence.
				Assert.Equal( new[] { "Open", "Start", "ShowVideoDialog(1)", "ShowAudioDialog(2)", "Stop", "Close" }, NativeEngine.Find( h ).Calls );
				Assert.Equal( 640, capture.Width );
				Assert.Equal( 480, capture.Height );
				Assert.Equal( 400000L, capture.FramePeriod );
				// AspectRatio.Width is compared as an unsigned value, so the int 16 written
				// natively must come back as 16u.
				Assert.Equal( 16u, capture.AspectRatio.Width );
				Assert.True( capture.Interlacing.Interlaced );
				Assert.Equal( 2, capture.VideoModes.Count );
				// The native child Item1 under VideoModes was written above, and the test expects
				// MaxWidth 720 at index 1 of the wrapper's collection.
				Assert.Equal( 720, capture.VideoModes[ 1 ].MaxWidth );
				Assert.Equal( (DSCaptureDialogs)3, capture.AvailableVideoDialogs );
				Assert.Equal( 640, NativeEngine.Get<int>( Child( h, "VideoSize" ), "Width" ) );
				Assert.Equal( 25.0, NativeEngine.Get<double>( Child( h, "FrameRate" ), "Rate" ) );
				Assert.Equal( VideoFormat.CUSTOM, capture.VideoFormat );
				Assert.Equal( 1, NativeEngine.Get<int>( h, "UseHardwareCompression" ) );
				Assert.False( NativeEngine.Get<bool>( h, "Enabled" ) );
			}
		}

		[Fact]
		public void DSCaptureCapturesAudioAndPreviewsIt()
		{
			using( var capture = new DSCapture() )
			{
				int h = capture.Get_Own_Handle();
				// The device list is put on the native AudioCaptureDevice sub-object first;
				// GetDeviceList must copy it into the Strings the caller passes.
				NativeEngine.Set( Child( h, "AudioCaptureDevice" ), "Devices", new[] { "Mic", "Line" } );
				var devices = new Vcl.Strings();
				Assert.True( capture.AudioCaptureDevice.GetDeviceList( devices ) );
				capture.AudioPreview.Enabled = true;
				capture.AudioPreview.Balance = -20;
				capture.AudioPreview.Volume = 80;

				Assert.Equal( new[] { "Mic", "Line" }, devices );
				int preview = Child( h, "AudioPreview" );
				Assert.True( NativeEngine.Get<bool>( preview, "Enabled" ) );
				Assert.Equal( -20, NativeEngine.Get<int>( preview, "Balance" ) );
				Assert.Equal( 80, capture.AudioPreview.Volume );
				// AudioFormat and AudioSources are only checked to be bound to the native
				// sub-objects of the same name.
				Assert.Equal( Child( h, "AudioFormat" ), capture.AudioFormat.Get_Own_Handle() );
				Assert.Equal( Child( h, "AudioSources" ), capture.AudioSources.Get_Own_Handle() );
			}
		}

		[Fact]
		public void AdjustmentChangesThePicture()
		{
			using( var capture = new DSCapture() )
			{
				int adjustment = Child( capture.Get_Own_Handle(), "Adjustment" );
				int brightness = Child( adjustment, "Brightness" );
				NativeEngine.Set( adjustment, "Available", 1 );
				// Each range property is set to the length of its own name, which gives distinct
				// values: Min 3, Max 3, Delta 5, Default 7 and RangesSupported 15, a nonzero value
				// that reads back as true.
				foreach( string name in new[] { "Min", "Max", "Delta", "Default", "RangesSupported" } )
					NativeEngine.Set( brightness, name, name.Length );
				capture.Adjustment.Enabled = true;
				capture.Adjustment.Brightness.Value = 120;
				capture.Adjustment.BacklightCompensation.Value = true;

				Assert.True( capture.Adjustment.Available );
				var b = capture.Adjustment.Brightness;
				// DefaultValue on the wrapper reads the native Default, which is 7 from the loop
				// above.
				Assert.Equal( new object[] { 3, 3, 5, 7, true }, new object[] { b.Min, b.Max, b.Delta, b.DefaultValue, b.RangesSupported } );
				Assert.True( NativeEngine.Get<bool>( adjustment, "Enabled" ) );
				Assert.Equal( 120, NativeEngine.Get<int>( brightness, "Value" ) );
				Assert.True( NativeEngine.Get<bool>( Child( adjustment, "BacklightCompensation" ), "Value" ) );
			}
		}

		[Fact]
		public void TVTunerTunesAndReportsTheTuner()
		{
			using( var capture = new DSCapture() )
			{
				int t = Child( capture.Get_Own_Handle(), "TVTuner" );
				DSTVTuner tuner = capture.TVTuner;
				tuner.Format = (DSTVFormat)4;
				tuner.InputType = (DSTVInputType)1;
				tuner.Mode = (DSTVMode)2;
				tuner.Channel = 7;
				tuner.CountryCode = 44;
				tuner.TuningSpace = 2;
				tuner.InputIndex = 0;
				tuner.UseCurrent = false;
				string[] ranges = { "InputCount", "AvailableFormats", "ChannelMax", "ChannelMin", "AudioFrequency", "VideoFrequency", "AvailableModes", "Available" };
				for( int i = 0; i < ranges.Length; i ++ )
					NativeEngine.Set( t, ranges[ i ], i + 1 );
				tuner.StoreAutoTune();

				// The wrapper's settings read back natively as ints; InputIndex 0 and UseCurrent
				// false both give 0.
				Assert.Equal( new object[] { 4, 1, 2, 7, 44, 2, 0, 0 }, new object[] { "Format", "InputType", "Mode", "Channel", "CountryCode", "TuningSpace", "InputIndex", "UseCurrent" }.Select( n => (object)NativeEngine.Get<int>( t, (string)n ) ).ToArray() );
				Assert.Equal( (DSTVMode)2, tuner.Mode );
				Assert.Equal( new object[] { 1, (DSTVFormats)2, 3, 4, 5, 6, (DSTVModes)7, true }, new object[] { tuner.InputCount, tuner.AvailableFormats, tuner.ChannelMax, tuner.ChannelMin, tuner.AudioFrequency, tuner.VideoFrequency, tuner.AvailableModes, tuner.Available } );
				// Only StoreAutoTune is expected on the tuner sub-object, so none of the property
				// writes above count as calls.
				Assert.Equal( new[] { "StoreAutoTune" }, NativeEngine.Find( t ).Calls );
			}
		}

		[Fact]
		public void ClosedCaptionsArriveAndTheDVDeviceObeys()
		{
			using( var capture = new DSCapture() )
			{
				int h = capture.Get_Own_Handle();
				string text = null;
				capture.ClosedCaptions.Enabled = true;
				capture.ClosedCaptions.Apply = true;
				capture.ClosedCaptions.RawData += ( s, e ) => text = e.Value;
				// The raw text passed to Raise should arrive as e.Value in the RawData handler.
				NativeEngine.Raise( Child( h, "ClosedCaptions" ), "OnRawData", "hello" );
				capture.DVResolution = (DSDVInResolution)2;
				DSDigitalVideo dv = capture.DigitalVideo;
				int d = Child( h, "DigitalVideo" );
				dv.Mode = (DSDigitalVideoMode)1;
				NativeEngine.Set( d, "Hours", 1 );
				NativeEngine.Set( d, "Frame", 24 );
				var commands = new System.Func<bool>[] { dv.Play, dv.Stop, dv.Pause, dv.Resume, dv.FastForward, dv.Rewind, dv.StepForward, dv.StepBackward, dv.StartRecord, dv.PauseRecord, dv.RecordFrame, dv.Eject };

				Assert.All( commands, c => Assert.True( c() ) );
				Assert.Equal( commands.Select( c => c.Method.Name ), NativeEngine.Find( d ).Calls );
				Assert.Equal( "hello", text );
				Assert.True( NativeEngine.Get<bool>( Child( h, "ClosedCaptions" ), "Apply" ) );
				Assert.Equal( 2, NativeEngine.Get<int>( h, "DVResolution" ) );
				Assert.Equal( 1, NativeEngine.Get<int>( d, "Mode" ) );
				// Hours and Frame are read as unsigned, so the native ints 1 and 24 must come back
				// as uint.
				Assert.Equal( new uint[] { 1, 24 }, new[] { dv.Hours, dv.Frame } );
			}
		}

		[Fact]
		public void GraphEventsReachTheirHandlers()
		{
			using( var capture = new DSCapture() )
			{
				var seen = new System.Collections.Generic.List<string>();
				capture.Graph.AfterRendering += ( s, e ) => seen.Add( "rendered" );
				capture.Graph.ReleaseFilters += ( s, e ) => seen.Add( "released" );
				int g = Child( capture.Get_Own_Handle(), "Graph" );
				// Raised in this order, the two events should reach their handlers in the same
				// order.
				NativeEngine.Raise( g, "OnAfterRendering" );
				NativeEngine.Raise( g, "OnReleaseFilters" );
				Assert.Equal( new[] { "rendered", "released" }, seen );
			}
		}

		[Fact]
		public void CaptureFromADriverRunsAndHandsOnItsEvents()
		{
			using( var capture = new Capture() )
			{
				int h = capture.Get_Own_Handle();
				capture.DriverIndex = 2;
				capture.DriverName = "cam";
				// Settings made before Open; the asserts after Close expect all of them on the
				// native object.
				capture.FramesPerSecond = 25;
				capture.Enabled = true;
				capture.VideoSize.Current = false;
				capture.VideoSize.Width = 640;
				capture.AudioFormat.BufferSize = 2048;
				string warning = null, status = null;
				capture.Error += ( s, e ) => e.Handled = true;
				capture.Warning += ( s, e ) => warning = e.Message + e.Code;
				capture.Status += ( s, e ) => status = e.StatusText + e.StatusCode;

				capture.Open();
				Assert.True( capture.Opened );
				capture.Start();
				// Raise is given the arguments message, code and handled flag; the test reads back
				// the third one, index 2, and expects true because the Error handler set Handled.
				Assert.True( (bool)NativeEngine.Raise( h, "OnError", "lost", 5, false )[ 2 ] );
				NativeEngine.Raise( h, "OnWarning", "slow", 1 );
				NativeEngine.Raise( h, "OnStatus", "ready", 3 );
				capture.ShowVideoSourceDialog();
				capture.ShowVideoFormatDialog();
				capture.Stop();
				capture.Close();

				Assert.False( capture.Opened );
				Assert.Equal( "slow1", warning );
				Assert.Equal( "ready3", status );
				Assert.Equal( new[] { "Open", "Start", "ShowVideoSourceDialog", "ShowVideoFormatDialog", "Stop", "Close" }, NativeEngine.Find( h ).Calls );
				Assert.Equal( 2, NativeEngine.Get<int>( h, "DriverIndex" ) );
				Assert.Equal( "cam", NativeEngine.Get<string>( h, "DriverName" ) );
				Assert.Equal( 25, NativeEngine.Get<int>( h, "FramesPerSecond" ) );
				Assert.True( NativeEngine.Get<bool>( h, "Enabled" ) );
				Assert.Equal( 640, NativeEngine.Get<int>( Child( h, "VideoSize" ), "Width" ) );
				Assert.Equal( 2048, NativeEngine.Get<int>( Child( h, "AudioFormat" ), "BufferSize" ) );
			}
		}

		[Fact]
		public void DesignerBuiltDSCaptureBuffersItsSettingsAndChildrenUntilEndInit()
		{
			using( var container = new Container() )
			{
				// The dock is made first so that it can be assigned as the preview dock before
				// either component has a native object.
				var dock = new DSVideoPreviewDock( container );
				var capture = new DSCapture( container );
				( (ISupportInitialize)dock ).BeginInit();
				( (ISupportInitialize)capture ).BeginInit();
				capture.VideoPreview.PreviewDock = dock;
				capture.VideoFormat = VideoFormat.CUSTOM;
				capture.Opened = true;
				capture.VideoSize.Width = 640;
				capture.TVTuner.Format = (DSTVFormat)3;
				capture.TVTuner.Channel = 9;
				capture.Adjustment.Brightness.Value = 50;
				capture.AudioPreview.Volume = 70;
				capture.ClosedCaptions.Enabled = true;
				int stops = 0;
				capture.Stopped += ( s, e ) => stops ++;
				// Between BeginInit and EndInit a designer-built component has no native handle,
				// yet its own property reads back the staged value.
				Assert.Equal( 0, capture.Get_Own_Handle() );
				Assert.Equal( VideoFormat.CUSTOM, capture.VideoFormat );

				( (ISupportInitialize)dock ).EndInit();
				( (ISupportInitialize)capture ).EndInit();
				int h = capture.Get_Own_Handle();
				Assert.Same( dock, capture.VideoPreview.PreviewDock );
				Assert.Equal( dock.Get_VCL_Handle(), NativeEngine.Get<int>( Child( h, "VideoPreview" ), "PreviewDock" ) );
				Assert.Equal( (int)VideoFormat.CUSTOM, NativeEngine.Get<int>( h, "VideoFormat" ) );
				Assert.True( capture.Opened );
				Assert.True( capture.Enabled );
				Assert.Equal( 640u, capture.VideoSize.Width );
				Assert.Equal( new[] { 3, 9 }, new[] { NativeEngine.Get<int>( Child( h, "TVTuner" ), "Format" ), NativeEngine.Get<int>( Child( h, "TVTuner" ), "Channel" ) } );
				Assert.Equal( 50, NativeEngine.Get<int>( Child( Child( h, "Adjustment" ), "Brightness" ), "Value" ) );
				Assert.Equal( 70, NativeEngine.Get<int>( Child( h, "AudioPreview" ), "Volume" ) );
				Assert.True( NativeEngine.Get<bool>( Child( h, "ClosedCaptions" ), "Enabled" ) );
				// The Stopped handler was added before the native object existed and must still be
				// bound after EndInit.
				NativeEngine.Raise( h, "OnStop" );
				Assert.Equal( 1, stops );
			}
		}

		[Fact]
		public void DigitalVideoModeSetBeforeEndInitReachesTheEngine()
		{
			using( var container = new Container() )
			{
				var capture = new DSCapture( container );
				( (ISupportInitialize)capture ).BeginInit();
				// Covers a nested setting that is written before EndInit and must still reach the
				// engine afterwards.
				capture.DigitalVideo.Mode = (DSDigitalVideoMode)2;
				( (ISupportInitialize)capture ).EndInit();

				Assert.Equal( 2, NativeEngine.Get<int>( Child( capture.Get_Own_Handle(), "DigitalVideo" ), "Mode" ) );
			}
		}

		[Fact]
		public void LiveDSCaptureTakesItsSettingsIntoStorageForAnUpdateAndReplaysThem()
		{
			using( var capture = new DSCapture() )
			{
				int h = capture.Get_Own_Handle();
				capture.AudioPreview.Balance = 10;
				capture.TVTuner.Mode = (DSTVMode)2;
				capture.Open();
				( (ISupportInitialize)capture ).BeginInit();
				Assert.Equal( 10, capture.AudioPreview.Balance );
				Assert.Equal( (DSTVMode)2, capture.TVTuner.Mode );
				Assert.True( capture.Opened );
				capture.AudioPreview.Volume = 60;
				capture.DigitalVideo.Mode = (DSDigitalVideoMode)3;
				capture.DVResolution = (DSDVInResolution)1;
				// A write made between BeginInit and EndInit stays in storage, so the native
				// Volume still reads 0 here.
				Assert.Equal( 0, NativeEngine.Get<int>( Child( h, "AudioPreview" ), "Volume" ) );

				( (ISupportInitialize)capture ).EndInit();
				// After EndInit both the value copied into storage (Balance 10) and the one
				// written during the update (Volume 60) are on the native object.
				Assert.Equal( new[] { 10, 60 }, new[] { NativeEngine.Get<int>( Child( h, "AudioPreview" ), "Balance" ), NativeEngine.Get<int>( Child( h, "AudioPreview" ), "Volume" ) } );
				Assert.Equal( 3, NativeEngine.Get<int>( Child( h, "DigitalVideo" ), "Mode" ) );
				Assert.Equal( 2, NativeEngine.Get<int>( Child( h, "TVTuner" ), "Mode" ) );
				Assert.Equal( (DSDVInResolution)1, capture.DVResolution );
				Assert.True( capture.Opened );
			}
		}

		[Fact]
		public void RemovingOneHandlerLeavesTheOthersAndRemovingAllUnbinds()
		{
			using( var ds = new DSCapture() )
			using( var capture = new Capture() )
			{
				int h = ds.Get_Own_Handle(), c = capture.Get_Own_Handle(), captions = Child( h, "ClosedCaptions" ), graph = Child( h, "Graph" );
				var seen = new System.Collections.Generic.List<string>();
				// Each event gets a named handler that is later removed plus a second one that
				// stays, so the test can show that removal takes out only that delegate.
				System.EventHandler stop = ( s, e ) => seen.Add( "stop" ), stop2 = ( s, e ) => seen.Add( "stop2" ), render = ( s, e ) => seen.Add( "render" );
				OnRawCaptionData text = ( s, e ) => seen.Add( "text" );
				Ixvotix.SignalLab.ErrorEvent error = ( s, e ) => seen.Add( "error" );
				Ixvotix.SignalLab.WarningEvent warning = ( s, e ) => seen.Add( "warning" );
				CaptureStatusEvent status = ( s, e ) => seen.Add( "status" );
				ds.Stopped += stop; ds.Stopped += stop2;
				ds.ClosedCaptions.RawData += text; ds.ClosedCaptions.RawData += ( s, e ) => seen.Add( "text2" );
				ds.Graph.AfterRendering += render; ds.Graph.AfterRendering += ( s, e ) => seen.Add( "render2" );
				capture.Error += error; capture.Error += ( s, e ) => seen.Add( "error2" );
				capture.Warning += warning; capture.Warning += ( s, e ) => seen.Add( "warning2" );
				capture.Status += status; capture.Status += ( s, e ) => seen.Add( "status2" );
				ds.Stopped -= stop; ds.ClosedCaptions.RawData -= text; ds.Graph.AfterRendering -= render;
				capture.Error -= error; capture.Warning -= warning; capture.Status -= status;

				NativeEngine.Raise( h, "OnStop" );
				NativeEngine.Raise( captions, "OnRawData", "x" );
				NativeEngine.Raise( graph, "OnAfterRendering" );
				NativeEngine.Raise( c, "OnError", "x", 1, false );
				NativeEngine.Raise( c, "OnWarning", "x", 1 );
				NativeEngine.Raise( c, "OnStatus", "x", 1 );
				// Only the handlers that stayed ran, one per raise, in raise order.
				Assert.Equal( new[] { "stop2", "text2", "render2", "error2", "warning2", "status2" }, seen );

				ds.Stopped -= stop2;
				// With the last Stopped handler gone, the test expects Raise to return null for
				// OnStop.
				Assert.Null( NativeEngine.Raise( h, "OnStop" ) );
			}
		}

		[Fact]
		public void AssignedSettingsAreCopiedIntoTheComponent()
		{
			using( var capture = new DSCapture() )
			{
				int h = capture.Get_Own_Handle();
				// Standalone setting objects, built without a component; assigning them must copy
				// their values into the capture's own sub-objects.
				var tuner = new DSTVTuner();
				tuner.Channel = 12;
				var adjustment = new DSAdjustment();
				adjustment.Enabled = true;
				adjustment.Gain.Value = 33;
				capture.TVTuner = tuner;
				capture.Adjustment = adjustment;
				Assert.Equal( 12, NativeEngine.Get<int>( Child( h, "TVTuner" ), "Channel" ) );
				Assert.True( NativeEngine.Get<bool>( Child( h, "Adjustment" ), "Enabled" ) );
				Assert.Equal( 33, NativeEngine.Get<int>( Child( Child( h, "Adjustment" ), "Gain" ), "Value" ) );

				capture.Adjustment = null;
				// Assigning null keeps the earlier settings, so Gain still reads 33.
				Assert.Equal( 33, capture.Adjustment.Gain.Value );
			}
		}

		[Fact]
		public void DisposedDSCaptureDropsItsPinsAndNativeObjectOnce()
		{
			var capture = new DSCapture();
			int h = capture.Get_Own_Handle();
			capture.Stopped += ( s, e ) => { };
			capture.Dispose();
			// The second Dispose must do nothing more, because VclComponent.Dispose returns early
			// once m_IsDisposed is set.
			capture.Dispose();
			Assert.False( capture.OutputPin.IsRegistered );
			// After disposal the engine no longer finds the native object, and the output pin is
			// no longer registered.
			Assert.Null( NativeEngine.Find( h ) );
		}

		[Fact]
		public void DesignerBuiltCaptureBuffersItsSettingsAndChildrenUntilEndInit()
		{
			using( var container = new Container() )
			{
				var capture = new Capture( container );
				( (ISupportInitialize)capture ).BeginInit();
				capture.DriverName = "cam";
				capture.Opened = true;
				capture.VideoSize.Width = 640;
				capture.AudioFormat.Current = false;
				int errors = 0;
				capture.Error += ( s, e ) => errors ++;
				Assert.Equal( 0, capture.Get_Own_Handle() );
				// The staged DriverName reads back from the wrapper while the handle is still 0.
				Assert.Equal( "cam", capture.DriverName );

				( (ISupportInitialize)capture ).EndInit();
				int h = capture.Get_Own_Handle();
				Assert.Equal( "cam", NativeEngine.Get<string>( h, "DriverName" ) );
				Assert.True( capture.Opened );
				Assert.Equal( 640, NativeEngine.Get<int>( Child( h, "VideoSize" ), "Width" ) );
				Assert.False( NativeEngine.Get<bool>( Child( h, "AudioFormat" ), "Current" ) );
				// FramesPerSecond is never set in this test; the test expects 15 after EndInit.
				Assert.Equal( 15, capture.FramesPerSecond );
				NativeEngine.Raise( h, "OnError", "x", 1, false );
				Assert.Equal( 1, errors );
			}
		}
	}
}
