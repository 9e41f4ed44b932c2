/*
 * Tests the video generators, the generic filters and the abstract filter bases, using small
 * subclasses that open native classes of their own. Values set while a component is initializing
 * are held with no handle (it stays 0) and must reach the native object after EndInit. Once the
 * handle exists, the managed getters read back changes made on the native side. Native events
 * raised through NativeEngine must reach the managed handlers and return any values those handlers
 * set. Removing the last handler unbinds the event, and repeated Dispose calls destroy native
 * objects and release pins and connections.
 */
using System.ComponentModel;
using Ixvotix.SignalLab;
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;

namespace VideoLab.Tests
{
	/// <summary>Generators, generic filters and the settings of the filter bases.</summary>
	public class FiltersTests
	{
		// A program's own filters built on the library's abstract bases, each opening a native object.
		class RoiMatrix : CommonROIMatrixFilterIntermidiate { public RoiMatrix( IContainer c ) : base( c ) { OpenVcl( "TRoiMatrix", false, false ); } }
		/// <summary>
		/// These two have no container constructor and pass true as the last OpenVcl argument; the
		/// copy test uses their handles right after construction.
		/// </summary>
		class OldRoiMatrix : CommonROIMatrixFilter { public OldRoiMatrix() { OpenVcl( "TOldRoiMatrix", false, true ); } }
		class RoiGen : CommonROIGenFilter { public RoiGen( IContainer c ) : base( c ) { OpenVcl( "TRoiGen", false, false ); } }
		class Geometric : GeometricTransfromFilter { public Geometric( IContainer c ) : base( c ) { OpenVcl( "TGeometric", false, false ); } }
		class SyncSink : SyncSinkFilter { public SyncSink( IContainer c ) : base( c ) { OpenVcl( "TSyncSink", false, false ); } }
		class DrawFilter : DrawFilterLayer { public DrawFilter() { OpenVcl( "TDrawFilter", false, true ); } }

		/// <summary>
		/// Calls BeginInit or EndInit on any component; the cast throws InvalidCastException if the
		/// object does not implement ISupportInitialize.
		/// </summary>
		static void Init( object component, bool begin )
		{
			if( begin )
				( (ISupportInitialize)component ).BeginInit();
			else
				( (ISupportInitialize)component ).EndInit();
		}

		/// <summary>
		/// Same child lookup as in the display tests, but starting from a raw handle so that nested
		/// children can be reached.
		/// </summary>
		static int Child( int h, string name ) { return NativeEngine.GetChild( h, name ); }

		[Fact]
		public void GenericGenHandsTheEnginesBufferToGenerateAndDrivesTheEngine()
		{
			using( var container = new Container() )
			{
				// Made with a container and put into initialization at once, so every setting
				// below is buffered until EndInit.
				var gen = new GenericGen( container );
				Init( gen, true );
				object sender = null;
				VideoBuffer buffer = null;
				gen.Generate += ( s, e ) => { sender = s; buffer = e.OutBuffer; };
				gen.FrameRate = 12.5f;
				gen.VideoFormat = VideoFormat.RGB;
				gen.ClockSource = ClockSource.External;
				gen.PumpPriority = 2;
				gen.Enabled = false;
				gen.ImageSize.Width = 320;
				Assert.Equal( 0, gen.Get_Own_Handle() );
				// Height is never set, yet it reads 180 both while the values are buffered and
				// after EndInit.
				Assert.Equal( 180, gen.ImageSize.Height );
				Assert.Equal( VideoFormat.RGB, gen.VideoFormat );
				Assert.Equal( ClockSource.External, gen.ClockSource );
				Init( gen, false );

				// EndInit is the step that creates the native object; before it the handle was 0.
				int h = gen.Get_Own_Handle();
				Assert.Equal( "TVLGenericVCGen", NativeEngine.Find( h ).ClassName );
				Assert.Equal( 12.5f, NativeEngine.Get<float>( h, "FrameRate" ) );
				Assert.Equal( (int)VideoFormat.RGB, NativeEngine.Get<int>( h, "VideoFormat" ) );
				Assert.Equal( (int)ClockSource.External, NativeEngine.Get<int>( h, "ClockSource" ) );
				Assert.Equal( 2, NativeEngine.Get<int>( h, "PumpPriority" ) );
				Assert.Equal( 0, NativeEngine.Get<int>( h, "Enabled" ) );
				Assert.Equal( 320, NativeEngine.Get<int>( Child( h, "ImageSize" ), "Width" ) );
				Assert.Equal( 180, gen.ImageSize.Height );

				Assert.Equal( ClockSource.External, gen.ClockSource );
				Assert.Equal( VideoFormat.RGB, gen.VideoFormat );

				gen.Start();
				gen.Pump();
				gen.Stop();
				Assert.Equal( new[] { "Start", "Pump", "Stop" }, NativeEngine.Find( h ).Calls );

				// The number raised with the event becomes the Handle of the VideoBuffer passed to
				// Generate, so 77 arrives as buffer.Handle 77.
				NativeEngine.Raise( h, "OnGenerate", 77 );
				Assert.Same( gen, sender );
				Assert.Equal( 77, buffer.Handle );
			}
		}

		[Fact]
		public void GenericFilterProcessesTheEnginesBuffersAndDrivesItsStream()
		{
			using( var filter = new GenericFilter() )
			{
				int h = filter.Get_Own_Handle();
				Assert.Equal( "TVLGenericVCFilter", NativeEngine.Find( h ).ClassName );
				object sender = null;
				// The handler sends the incoming buffer straight back out, which is recorded as
				// SendData(5).
				filter.ProcessData += ( s, e ) => { sender = s; ( (GenericFilter)s ).SendData( e.InBuffer ); };
				// The handler changes the arguments in place: 640 / 2 = 320 for width, and height
				// becomes the frame delay 40.0 cast to 40.
				filter.Started += ( s, e ) => { e.AWidth /= 2; e.AHeight = (int)e.AFrameDelay; };
				int stops = 0;
				filter.Stopped += ( s, e ) => stops ++;

				NativeEngine.Raise( h, "OnProcessData", 5 );
				Assert.Same( filter, sender );
				// Raise returns the out values after the handlers run; the delay itself is
				// unchanged at 40.0.
				Assert.Equal( new object[] { 320, 40, 40.0 }, NativeEngine.Raise( h, "OnStart", 640, 480, 40.0 ) );
				NativeEngine.Raise( h, "OnStop" );
				Assert.Equal( 1, stops );

				// Each SendStartCommand overload is recorded with exactly the arguments it was
				// given, in call order.
				filter.SendStartCommand( 320, 240, 40 );
				filter.SendStartCommand( 320, 240, 40, VideoFormat.RGB );
				filter.SendStartCommand( 320, 240, 40, VideoFormat.RGB, 4, 3 );
				filter.SendStopCommand();
				filter.ClearQueue();
				Assert.Equal( new[] { "SendData(5)", "SendStartCommand(320, 240, 40)", "SendStartCommand(320, 240, 40, RGB)",
					"SendStartCommand(320, 240, 40, RGB, 4, 3)", "SendStopCommand", "ClearQueue" }, NativeEngine.Find( h ).Calls );

				// Any enum value, here 2, is stored on the native object as its integer.
				filter.SynchronizeType = (SynchronizeType)2;
				Assert.Equal( 2, NativeEngine.Get<int>( h, "SynchronizeType" ) );
				Assert.Equal( (SynchronizeType)2, filter.SynchronizeType );
			}
		}

		[Fact]
		public void AnyFilterIsEnabledThroughTheEngineAndProcessesABitmap()
		{
			using( var filter = new GenericFilter() )
			using( var bitmap = new System.Drawing.Bitmap( 4, 4 ) )
			{
				int h = filter.Get_Own_Handle();
				// A new filter starts enabled; turning it off is written through and then read
				// back.
				Assert.True( filter.Enabled );
				filter.Enabled = false;
				Assert.Equal( 0, NativeEngine.Get<int>( h, "Enabled" ) );
				Assert.False( filter.Enabled );
				Assert.True( filter.EnablePin.IsRegistered );

				// ProcessBitmap returns the same bitmap instance it was given and leaves one
				// recorded call.
				Assert.Same( bitmap, filter.ProcessBitmap( bitmap ) );
				Assert.Equal( new[] { "ProcessBitmap" }, NativeEngine.Find( h ).Calls );
			}
		}

		[Fact]
		public void SizeSetOnALiveGeneratorDuringAnUpdateWinsOverTheOldSize()
		{
			using( var gen = new GenericGen() )
			{
				// The generator is live, so 320 is written directly; the 640 set during the update
				// is stored and must replace it at EndInit.
				gen.ImageSize.Width = 320;
				Init( gen, true );
				gen.ImageSize.Width = 640;
				Init( gen, false );

				Assert.Equal( 640, NativeEngine.Get<int>( Child( gen.Get_Own_Handle(), "ImageSize" ), "Width" ) );
			}
		}

		[Fact]
		public void RoiAndGeometricSettingsAreBufferedThenReachTheEngine()
		{
			using( var container = new Container() )
			{
				var roi = new RoiMatrix( container );
				var gen = new RoiGen( container );
				var geo = new Geometric( container );
				var sync = new SyncSink( container );
				foreach( var c in new object[] { roi, gen, geo, sync } )
					Init( c, true );

				// Nested settings, such as the generator's ImageSize inside RoiGen, are buffered
				// in the same way as top-level ones.
				roi.WorkArea.Enabled = true;
				roi.MaskSize.Width = 7;
				roi.Anchor.Y = 3;
				gen.Generator.FrameRate = 15;
				gen.Generator.ClockSource = ClockSource.External;
				gen.Generator.ImageSize.Height = 90;
				geo.InterpolationType = (InterpolationType)2;
				geo.BackgroundColor = System.Drawing.Color.Red;
				geo.Size.Mode = (AutoSizebleMode)1;
				geo.Size.Width = 100;
				geo.VideoFormat.Format = VideoFormat.RGB;
				geo.VideoFormat.AutoSelect = true;
				sync.SynchronizeType = (SynchronizeType)1;
				Assert.Equal( 7, roi.MaskSize.Width );
				// Height is never set, so this reads the default of 4 while the Width is buffered.
				Assert.Equal( 4, roi.MaskSize.Height );
				Assert.Equal( ClockSource.External, gen.Generator.ClockSource );
				Assert.Equal( (InterpolationType)2, geo.InterpolationType );
				Assert.Equal( (AutoSizebleMode)1, geo.Size.Mode );
				Assert.Equal( VideoFormat.RGB, geo.VideoFormat.Format );
				Assert.Equal( (SynchronizeType)1, sync.SynchronizeType );
				foreach( var c in new object[] { roi, gen, geo, sync } )
					Init( c, false );

				int r = roi.Get_Own_Handle(), g = gen.Get_Own_Handle(), t = geo.Get_Own_Handle(), s = sync.Get_Own_Handle();
				Assert.Equal( 1, NativeEngine.Get<int>( Child( r, "WorkArea" ), "Enabled" ) );
				Assert.Equal( 7, NativeEngine.Get<int>( Child( r, "MaskSize" ), "Width" ) );
				Assert.Equal( 3, NativeEngine.Get<int>( Child( r, "Anchor" ), "Y" ) );
				Assert.Equal( 15, NativeEngine.Get<int>( Child( g, "Generator" ), "FrameRate" ) );
				Assert.Equal( 1, NativeEngine.Get<int>( Child( g, "Generator" ), "ClockSource" ) );
				Assert.Equal( 90, NativeEngine.Get<int>( Child( Child( g, "Generator" ), "ImageSize" ), "Height" ) );
				Assert.Equal( 2, NativeEngine.Get<int>( t, "InterpolationType" ) );
				Assert.Equal( 0x0000FF, NativeEngine.Get<int>( t, "BackgroundColor" ) );
				Assert.Equal( 1, NativeEngine.Get<int>( Child( t, "Size" ), "Mode" ) );
				Assert.Equal( 100, NativeEngine.Get<int>( Child( t, "Size" ), "Width" ) );
				Assert.Equal( (int)VideoFormat.RGB, NativeEngine.Get<int>( Child( t, "VideoFormat" ), "Format" ) );
				Assert.Equal( 1, NativeEngine.Get<int>( Child( t, "VideoFormat" ), "AutoSelect" ) );
				Assert.Equal( 1, NativeEngine.Get<int>( s, "SynchronizeType" ) );

				// Changes made on the native side must show in the managed getters, so after
				// EndInit the getters read the native object.
				NativeEngine.Set( t, "InterpolationType", 3 );
				NativeEngine.Set( Child( t, "Size" ), "Mode", 2 );
				NativeEngine.Set( Child( t, "VideoFormat" ), "Format", (int)VideoFormat.CUSTOM );
				Assert.Equal( (InterpolationType)3, geo.InterpolationType );
				Assert.Equal( (AutoSizebleMode)2, geo.Size.Mode );
				Assert.Equal( VideoFormat.CUSTOM, geo.VideoFormat.Format );
				Assert.Equal( ClockSource.External, gen.Generator.ClockSource );
				// The native 0x0000FF comes back as pure red, which is the reverse of the mapping
				// checked above.
				Assert.Equal( System.Drawing.Color.FromArgb( 255, 0, 0 ), geo.BackgroundColor );
				// Assigning null leaves the existing generator settings in place, and Height still
				// reads 90.
				gen.Generator = null;
				Assert.Equal( 90, gen.Generator.ImageSize.Height );

				gen.Start();
				gen.Pump();
				gen.Stop();
				Assert.Equal( new[] { "Start", "Pump", "Stop" }, NativeEngine.Find( g ).Calls );
			}
		}

		[Fact]
		public void AssignedSettingObjectsAreCopiedIntoTheOwnersNativeSubObjects()
		{
			using( var roi = new OldRoiMatrix() )
			using( var layer = new DrawFilter() )
			{
				int h = roi.Get_Own_Handle();
				// A stand-alone MaskSize, with no owner, is copied into the roi's native MaskSize
				// child rather than being bound to it.
				roi.MaskSize = new MaskSize { Width = 5 };
				roi.Anchor = new Ixvotix.VideoLab.Point { X = 2 };
				Assert.Equal( 5, NativeEngine.Get<int>( Child( h, "MaskSize" ), "Width" ) );
				Assert.Equal( 2, NativeEngine.Get<int>( Child( h, "Anchor" ), "X" ) );

				// Owner, name and source: the source's Red and Alpha are copied into the new
				// native child, and the wrapper reads them back.
				var levels = new WienerNoiseLevels( roi, "NoiseLevels", new WienerNoiseLevels { Red = 0.5f, Alpha = 0.25f } );
				new IntegerSize( roi, "Frame", new IntegerSize { Height = 64 } );
				Assert.Equal( 0.5f, NativeEngine.Get<float>( Child( h, "NoiseLevels" ), "Red" ) );
				Assert.Equal( 0.25f, levels.Alpha );
				Assert.Equal( 64, NativeEngine.Get<int>( Child( h, "Frame" ), "Height" ) );

				var layers = layer.AssociatedLayers;
				// Assigning the same collection back copies it, so the getter then returns a
				// different wrapper bound to the native child.
				layer.AssociatedLayers = layers;
				Assert.NotSame( layers, layer.AssociatedLayers );
				Assert.Equal( Child( layer.Get_Own_Handle(), "AssociatedLayers" ), layer.AssociatedLayers.Get_Own_Handle() );
			}
		}

		[Fact]
		public void HandlersAddedBeforeTheHandleAreRegisteredAndRemovedOneByOne()
		{
			using( var container = new Container() )
			{
				var gen = new GenericGen( container );
				var filter = new GenericFilter( container );
				int a = 0, b = 0, starts = 0;
				VideoGenerateEvent first = ( s, e ) => a ++;
				VideoProcessDataEvent second = ( s, e ) => b ++;
				StartNotify started = ( s, e ) => starts ++;
				gen.Generate += first;
				// The two Generate handlers add 1 and 10: the first raise gives 11, and after the
				// first handler is removed the second raise gives 21.
				gen.Generate += ( s, e ) => a += 10;
				filter.ProcessData += second;
				filter.Started += started;
				// These handlers were added with no handle, so EndInit has to register them on the
				// native object.
				Init( gen, false );
				Init( filter, false );
				int g = gen.Get_Own_Handle(), f = filter.Get_Own_Handle();

				NativeEngine.Raise( g, "OnGenerate", 1 );
				gen.Generate -= first;
				NativeEngine.Raise( g, "OnGenerate", 1 );
				Assert.Equal( 21, a );

				NativeEngine.Raise( f, "OnProcessData", 1 );
				NativeEngine.Raise( f, "OnStart", 1, 1, 1.0 );
				filter.ProcessData -= second;
				filter.Started -= started;
				// Removing each event's only handler unbinds it, so Raise returns null and the
				// counts stay at 1.
				Assert.Null( NativeEngine.Raise( f, "OnProcessData", 1 ) );
				Assert.Null( NativeEngine.Raise( f, "OnStart", 1, 1, 1.0 ) );
				Assert.Equal( 1, b );
				Assert.Equal( 1, starts );
			}
		}

		[Fact]
		public void ValuesSurviveALiveComponentsInitializationCycle()
		{
			using( var gen = new GenericGen() )
			using( var filter = new GenericFilter() )
			{
				gen.ClockSource = ClockSource.External;
				gen.VideoFormat = VideoFormat.RGB;
				filter.SynchronizeType = (SynchronizeType)1;
				// A begin/end cycle on a component that already has a native object must keep the
				// values written before it.
				foreach( var c in new object[] { gen, filter } )
				{
					Init( c, true );
					Init( c, false );
				}

				Assert.Equal( 1, NativeEngine.Get<int>( gen.Get_Own_Handle(), "ClockSource" ) );
				Assert.Equal( (int)VideoFormat.RGB, NativeEngine.Get<int>( gen.Get_Own_Handle(), "VideoFormat" ) );
				Assert.Equal( 1, NativeEngine.Get<int>( filter.Get_Own_Handle(), "SynchronizeType" ) );
			}
		}

		[Fact]
		public void DisposeDestroysTheNativeObjectsAndReleasesEventsAndPins()
		{
			var gen = new GenericGen();
			var filter = new GenericFilter();
			// The connection is made first so that Dispose can be shown to remove it from both
			// pins.
			gen.OutputPin.Connect( filter.InputPin );
			Assert.True( gen.OutputPin.IsConnectedTo( filter.InputPin ) );
			gen.Generate += ( s, e ) => { };
			filter.ProcessData += ( s, e ) => { };
			int g = gen.Get_Own_Handle(), f = filter.Get_Own_Handle();

			gen.Dispose();
			filter.Dispose();
			// The second Dispose on each component must not throw.
			gen.Dispose();
			filter.Dispose();
			Assert.Null( NativeEngine.Find( g ) );
			Assert.Null( NativeEngine.Find( f ) );
			Assert.False( gen.OutputPin.IsRegistered );
			Assert.False( filter.InputPin.IsRegistered );
			Assert.False( filter.InputPin.IsConnectedTo( gen.OutputPin ) );
		}
	}
}
