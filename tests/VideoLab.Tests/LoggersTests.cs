/*
 * Tests the AVILogger and DSVideoLogger wrappers against NativeEngine, which keeps each native
 * object under an int handle with named properties, child objects, recorded calls and raisable
 * events. Each test either writes through the managed wrappers and reads the values back with
 * NativeEngine.Get, or writes with NativeEngine.Set and reads through the wrappers. The Child
 * helper walks named child objects to reach nested values. Events are fired with
 * NativeEngine.Raise, and the array it returns carries by-reference results from the handlers back
 * to the caller. Further tests cover compression item collections, settings buffered before a
 * logger exists, BeginInit/EndInit replay, handler removal and double Dispose.
 */
using System;
using System.ComponentModel;
using Ixvotix.SignalLab;
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;

namespace VideoLab.Tests
{
	/// <summary>The loggers (AVILogger, DSVideoLogger) and their compression settings.</summary>
	public class LoggersTests
	{
		/// <summary>
		/// Follows a chain of child names from handle h with one NativeEngine.GetChild per name,
		/// and returns h unchanged when no names are given. For example, Child(h, "Compression",
		/// "Compressions", "Item1") reaches the native object of the first compression item.
		/// </summary>
		static int Child( int h, params string[] path )
		{
			foreach( string name in path )
				h = NativeEngine.GetChild( h, name );

			return h;
		}

		[Fact]
		public void AVILoggerRecordsWithItsCompressionAndHandsOnEngineEvents()
		{
			using( var player = new AVIPlayer() )
			using( var logger = new AVILogger() )
			{
				// The logger is made without a container, so it has its native object at once and
				// each setter below writes straight through.
				int h = logger.Get_Own_Handle();
				logger.FileName = "out.avi";
				player.OutputPin.Connect( logger.InputPin );
				logger.Compression.Enabled = true;
				// The first item added is named Item1 on the native side, and the Child lookups
				// below depend on that name.
				VideoCompressionItem item = logger.Compression.Compressions.Add();
				item.Compressor = "XVID";
				item.Quality = 7500;
				item.KeyFrames.Enabled = true;
				item.KeyFrames.Period = 25;

				int ih = Child( h, "Compression", "Compressions", "Item1" );
				Assert.Equal( "out.avi", NativeEngine.Get<string>( h, "FileName" ) );
				// Booleans come back from the native side as the int 1 or 0.
				Assert.Equal( 1, NativeEngine.Get<int>( Child( h, "Compression" ), "Enabled" ) );
				Assert.Equal( "XVID", NativeEngine.Get<string>( ih, "Compressor" ) );
				Assert.Equal( 7500u, NativeEngine.Get<uint>( ih, "Quality" ) );
				Assert.Equal( 25u, NativeEngine.Get<uint>( Child( ih, "KeyFrames" ), "Period" ) );
				Assert.Equal( 1, NativeEngine.Get<int>( Child( ih, "KeyFrames" ), "Enabled" ) );
				Assert.True( logger.InputPin.IsConnectedTo( player.OutputPin ) );

				// Values written on the native side show up through the item wrapper, so Name and
				// GetFOURCC report native state.
				NativeEngine.Set( ih, "Name", "Xvid codec" );
				NativeEngine.Set( ih, "FOURCC", 0x44495658u );
				Assert.Equal( "Xvid codec", item.Name );
				Assert.Equal( 0x44495658u, item.GetFOURCC() );
				// A second wrapper built over the existing item by its name reads the same native
				// values, here the Period of 25 set through the first wrapper.
				Assert.Equal( 25u, new VideoCompressionItem( logger.Compression.Compressions, "Item1", null ).KeyFrames.Period );
				// After Compression is assigned null, the logger still exposes a Compression whose
				// Compressions collection sits on the same native child.
				logger.Compression = null;
				Assert.Equal( Child( h, "Compression", "Compressions" ), logger.Compression.Compressions.Get_Own_Handle() );

				long frame = 0;
				logger.Progress += ( s, e ) => frame = e.CurrentFrame;
				// Raising OnProgress with frame 12 reaches the Progress handler. CurrentFrame and
				// CurrentTime are then set natively and read back through the logger.
				NativeEngine.Raise( h, "OnProgress", 12L );
				NativeEngine.Set( h, "CurrentFrame", 12L );
				NativeEngine.Set( h, "CurrentTime", 480L );
				Assert.Equal( 12, frame );
				Assert.Equal( 12, logger.CurrentFrame );
				Assert.Equal( 480, logger.CurrentTime );

				string message = null;
				logger.Error += ( s, e ) => { message = e.Message; e.Handled = true; };
				// The third raised argument, false, is the Handled flag. The handler sets it, and
				// the returned array shows true at index 2, so the handler's decision travels back
				// to the engine.
				object[] back = NativeEngine.Raise( h, "OnError", "disk full", 5, false );
				Assert.Equal( "disk full", message );
				Assert.True( (bool)back[ 2 ] );

				logger.Close();
				// Close is forwarded as a call that the native object records by name.
				Assert.Contains( "Close", NativeEngine.Find( h ).Calls );
			}
		}

		[Fact]
		public void DSVideoLoggerRecordsWithItsCompression()
		{
			using( var logger = new DSVideoLogger() )
			{
				int h = logger.Get_Own_Handle();
				logger.FileName = "out.wmv";
				// Enabled = false reaches the native side as 0, as the assert below checks.
				logger.Enabled = false;
				logger.VideoCompression.Enabled = true;
				DSVideoCompressionItem item = logger.VideoCompression.Compressions.Add();
				item.Quality = 900;
				item.KeyFrameRate = 5;
				item.WindowSize = 30;
				item.PFramesPerKeyFrame = 4;

				int ih = Child( h, "VideoCompression", "Compressions", "Item1" );
				Assert.Equal( "out.wmv", NativeEngine.Get<string>( h, "FileName" ) );
				Assert.Equal( 0, NativeEngine.Get<int>( h, "Enabled" ) );
				Assert.Equal( 1, NativeEngine.Get<int>( Child( h, "VideoCompression" ), "Enabled" ) );
				Assert.Equal( 900u, NativeEngine.Get<uint>( ih, "Quality" ) );
				Assert.Equal( 5, NativeEngine.Get<int>( ih, "KeyFrameRate" ) );
				Assert.Equal( 30, NativeEngine.Get<int>( ih, "WindowSize" ) );
				Assert.Equal( 4, NativeEngine.Get<int>( ih, "PFramesPerKeyFrame" ) );
				logger.VideoCompression = null;
				Assert.Equal( Child( h, "VideoCompression", "Compressions" ), logger.VideoCompression.Compressions.Get_Own_Handle() );
				// Graph and the text input pin are available as soon as the logger exists.
				Assert.Equal( Child( h, "Graph" ), logger.Graph.Get_Own_Handle() );
				Assert.True( logger.TextInputPin.IsRegistered );

				long frame = 0;
				logger.Progress += ( s, e ) => frame = e.CurrentFrame;
				NativeEngine.Raise( h, "OnProgress", 7L );
				Assert.Equal( 7, frame );

				logger.Close();
				Assert.Contains( "Close", NativeEngine.Find( h ).Calls );
			}
		}

		[Fact]
		public void CodecListsComeFromTheEngine()
		{
			using( var avi = new AVILogger() )
			using( var ds = new DSVideoLogger() )
			{
				// Both codec lists are filled from values put on the native objects beforehand.
				var list = new Vcl.Strings();
				// The AVI list is set on the Compressions collection's own handle, which
				// GetAvailableCompressions reads from.
				NativeEngine.Set( avi.Compression.Compressions.Get_Own_Handle(), "AvailableCompressions", new[] { "XVID", "MJPG" } );
				avi.Compression.Compressions.GetAvailableCompressions( list, new CompressionInfo() );
				Assert.Equal( new[] { "XVID", "MJPG" }, list );

				list.Clear();
				NativeEngine.Set( ds.VideoCompression.Get_Own_Handle(), "CompressorList", new[] { "WMV9" } );
				// The DS logger asks its VideoCompression object rather than the collection, and
				// the call reports success with true.
				Assert.True( ds.VideoCompression.GetCompressorList( list ) );
				Assert.Equal( new[] { "WMV9" }, list );
			}
		}

		[Fact]
		public void CompressionItemsAddInsertRemoveAndIndex()
		{
			using( var logger = new AVILogger() )
			{
				VideoCompressionItems items = logger.Compression.Compressions;
				// Count trace: Add gives a (1 item), Insert at 0 puts B before a (2), AddRange
				// appends C (3), and Add(2) appends two more (5). That leaves a at index 1 and C
				// at index 2.
				VideoCompressionItem a = items.Add();
				items.Insert( 0, new VideoCompressionItem { Compressor = "B" } );
				items.AddRange( new[] { new VideoCompressionItem { Compressor = "C" } } );
				items.Add( 2 );
				Assert.Equal( 5, items.Count );
				Assert.Equal( 1, items.IndexOf( a ) );
				Assert.Equal( "B", items[ 0 ].Compressor );
				// C was built with no native object, yet after AddRange its Compressor can be read
				// on the native item, so adding to a live collection pushes the held values down.
				Assert.Equal( "C", NativeEngine.Get<string>( items[ 2 ].Get_Own_Handle(), "Compressor" ) );

				// Assigning through the indexer replaces the item at index 3, and the slot then
				// reports the new item's Quality of 3.
				items[ 3 ] = new VideoCompressionItem { Quality = 3 };
				Assert.Equal( 3u, items[ 3 ].Quality );
				// The handle is saved before removal so the test can check afterwards that the
				// native object is destroyed.
				int removed = items[ 0 ].Get_Own_Handle();
				// Removing index 0 drops B, which moves a to index 0. Removing a by reference then
				// leaves 3 items, and IndexOf returns -1 for a.
				items.Remove( 0 );
				items.Remove( a );
				Assert.Equal( 3, items.Count );
				Assert.Equal( -1, items.IndexOf( a ) );
				Assert.Null( NativeEngine.Find( removed ) );
			}
		}

		[Fact]
		public void BufferedCompressionSettingsReplayIntoTheLogger()
		{
			// This VideoCompression has no logger behind it yet, so its values are held in the
			// managed object, as reading Compressor back shows.
			var compression = new VideoCompression { Enabled = true };
			VideoCompressionItem item = compression.Compressions.Add();
			item.Compressor = "MJPG";
			item.Quality = 5000;
			item.KeyFrames.Period = 10;
			Assert.Equal( "MJPG", item.Compressor );

			using( var avi = new AVILogger() )
			using( var ds = new DSVideoLogger() )
			{
				// Assigning the held object replays its Enabled flag, its item and the nested
				// KeyFrames period into the logger's native children, with the item again under
				// Item1.
				avi.Compression = compression;
				int ih = Child( avi.Get_Own_Handle(), "Compression", "Compressions", "Item1" );
				Assert.Equal( 1, NativeEngine.Get<int>( Child( avi.Get_Own_Handle(), "Compression" ), "Enabled" ) );
				Assert.Equal( "MJPG", NativeEngine.Get<string>( ih, "Compressor" ) );
				Assert.Equal( 5000u, NativeEngine.Get<uint>( ih, "Quality" ) );
				Assert.Equal( 10u, NativeEngine.Get<uint>( Child( ih, "KeyFrames" ), "Period" ) );

				// An item built on its own and then added to a live DS collection is pushed down
				// too. Quality was never set, so the expected 1000 is the value the item carries
				// by default.
				ds.VideoCompression.Compressions.Add( new DSVideoCompressionItem { WindowSize = 40, KeyFrameRate = 2 } );
				int dh = Child( ds.Get_Own_Handle(), "VideoCompression", "Compressions", "Item1" );
				Assert.Equal( 40, NativeEngine.Get<int>( dh, "WindowSize" ) );
				Assert.Equal( 2, NativeEngine.Get<int>( dh, "KeyFrameRate" ) );
				Assert.Equal( 1000u, NativeEngine.Get<uint>( dh, "Quality" ) );
			}
		}

		[Fact]
		public void DesignerBuiltLoggerBuffersUntilEndInitThenReplays()
		{
			using( var container = new Container() )
			{
				// Built with a container and inside BeginInit, the logger has no native object
				// (handle 0). It keeps FileName, Enabled, ColorBits and the event handlers in
				// managed storage, and its getters report those stored values.
				var logger = new AVILogger( container );
				( (ISupportInitialize)logger ).BeginInit();
				long frame = 0;
				int errors = 0;
				logger.Progress += ( s, e ) => frame = e.CurrentFrame;
				logger.Error += ( s, e ) => errors ++;
				logger.FileName = "d.avi";
				logger.Enabled = false;
				logger.ColorBits = ColorBits._Maximum;
				Assert.Equal( 0, logger.Get_Own_Handle() );
				Assert.Equal( "d.avi", logger.FileName );
				Assert.Equal( ColorBits._Maximum, logger.ColorBits );

				( (ISupportInitialize)logger ).EndInit();
				// EndInit creates the native object, replays the stored values and binds the
				// stored handlers, so events raised afterwards reach them.
				int h = logger.Get_Own_Handle();
				Assert.NotEqual( 0, h );
				Assert.Equal( "d.avi", NativeEngine.Get<string>( h, "FileName" ) );
				Assert.Equal( 0, NativeEngine.Get<int>( h, "Enabled" ) );
				NativeEngine.Raise( h, "OnProgress", 3L );
				NativeEngine.Raise( h, "OnError", "x", 1, false );
				Assert.Equal( 3, frame );
				Assert.Equal( 1, errors );

				// Once live, BeginInit takes the native values into storage, children and items included.
				VideoCompressionItem item = logger.Compression.Compressions.Add();
				int ih = item.Get_Own_Handle();
				// ColorBits is changed natively before the second BeginInit, so the test can show
				// the value survives the round trip.
				NativeEngine.Set( h, "ColorBits", 8 );
				( (ISupportInitialize)logger ).BeginInit();
				// Inside this BeginInit, writes stay in storage. The native Quality keeps its
				// earlier 10000 and FileName stays d.avi until EndInit replays 99 and e.avi.
				item.Quality = 99;
				logger.FileName = "e.avi";
				Assert.Equal( 10000u, NativeEngine.Get<uint>( ih, "Quality" ) );
				Assert.Equal( "d.avi", NativeEngine.Get<string>( h, "FileName" ) );
				( (ISupportInitialize)logger ).EndInit();
				Assert.Equal( 99u, NativeEngine.Get<uint>( ih, "Quality" ) );
				Assert.Equal( "e.avi", NativeEngine.Get<string>( h, "FileName" ) );
				// ColorBits was taken into storage as 8 and written back, rather than returning to
				// the _Maximum set before the first EndInit.
				Assert.Equal( 8, NativeEngine.Get<int>( h, "ColorBits" ) );
			}
		}

		[Fact]
		public void RemovedHandlersNoLongerFire()
		{
			using( var logger = new AVILogger() )
			{
				int h = logger.Get_Own_Handle();
				int a = 0, b = 0, ea = 0, eb = 0;
				LoggerProgressEvent pa = ( s, e ) => a ++, pb = ( s, e ) => b ++;
				ErrorEvent xa = ( s, e ) => ea ++, xb = ( s, e ) => eb ++;
				logger.Progress += pa;
				logger.Progress += pb;
				logger.Error += xa;
				logger.Error += xb;
				logger.Progress -= pa;
				logger.Error -= xa;
				// Only pb and xb are still attached, so the counts come out as a 0, b 1, ea 0, eb
				// 1.
				NativeEngine.Raise( h, "OnProgress", 1L );
				NativeEngine.Raise( h, "OnError", "x", 1, false );
				Assert.Equal( new[] { 0, 1, 0, 1 }, new[] { a, b, ea, eb } );

				logger.Progress -= pb;
				logger.Error -= xb;
				// With every handler removed, Raise returns null, which shows that the native
				// event is unbound.
				Assert.Null( NativeEngine.Raise( h, "OnProgress", 2L ) );
				Assert.Null( NativeEngine.Raise( h, "OnError", "x", 1, false ) );
			}

			// The DSVideoPlayer bridges kept in DSQVideoLogger.cs, driven as DSVideoPlayer drives them.
			int p = NativeEngine.Create( "TVLDSVideoPlayer" );
			int gone = 0, kept = 0;
			// These bridge objects are made directly with the test as owner. AddReff binds a
			// combined delegate to a named native event, and RemoveReff takes one part of it back
			// out.
			var stop = new Ixvotix.VideoLab.Native.VLDSVideoPlayer._EventHandler_( this );
			var prog = new Ixvotix.VideoLab.Native.VLDSVideoPlayer._ProgressEvent_( this );
			var text = new Ixvotix.VideoLab.Native.VLDSVideoPlayer._TextCaptionEvent_( this );
			EventHandler s1 = ( s, e ) => gone ++, s2 = ( s, e ) => kept ++;
			ProgressEvent p1 = ( s, e ) => gone ++, p2 = ( s, e ) => kept ++;
			TextCaptionEvent t1 = ( s, e ) => gone ++, t2 = ( s, e ) => kept ++;
			stop.AddReff( p, "OnStop", s1 + s2 );
			prog.AddReff( p, "OnProgress", p1 + p2 );
			text.AddReff( p, "OnCaptionText", t1 + t2 );
			stop.RemoveReff( p, "OnStop", s2 );
			prog.RemoveReff( p, "OnProgress", p2 );
			text.RemoveReff( p, "OnCaptionText", t2 );
			// Each event is raised once. The removed delegates (gone) stay at 0 and the kept ones
			// add up to 3.
			NativeEngine.Raise( p, "OnStop" );
			NativeEngine.Raise( p, "OnProgress", 1L, 2L, 3L );
			NativeEngine.Raise( p, "OnCaptionText", "t" );
			Assert.Equal( 0, gone );
			Assert.Equal( 3, kept );
		}

		[Fact]
		public void DisposeReleasesTheLoggersOnce()
		{
			var avi = new AVILogger();
			var ds = new DSVideoLogger();
			int ah = avi.Get_Own_Handle(), dh = ds.Get_Own_Handle();
			// A bound handler and a child item give Dispose an event binding and a native child to
			// release.
			avi.Progress += ( s, e ) => { };
			avi.Compression.Compressions.Add();
			// Each logger is disposed twice, and the second call must not fail. Afterwards the
			// native objects are gone and the pins are no longer registered.
			avi.Dispose();
			avi.Dispose();
			ds.Dispose();
			ds.Dispose();
			Assert.Null( NativeEngine.Find( ah ) );
			Assert.Null( NativeEngine.Find( dh ) );
			Assert.False( avi.InputPin.IsRegistered );
			Assert.False( ds.TextInputPin.IsRegistered );
		}
	}
}
