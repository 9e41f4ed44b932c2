/*
 * Drives AVIPlayer, DSVideoPlayer and ASFPlayer through their public calls and checks the
 * NativeEngine side: the recorded call names, the property values and the events handed to managed
 * handlers. Several tests build components inside a Container with BeginInit/EndInit. They check
 * that values, and the link between a DSVideoPlayer's preview and a DSVideoPreviewDock, are
 * replayed when the native objects are created, whichever component ends first. The rest cover
 * values taken into storage by BeginInit on a live player, handler removal, the Handled flag of
 * OnError and the ASF player's pins.
 */
using System.ComponentModel;
using Ixvotix.SignalLab;
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;

namespace VideoLab.Tests
{
	/// <summary>The players' jobs, driven as a program drives them, with the engine stand-in playing the file.</summary>
	public class PlayersTests
	{
		[Fact]
		public void AVIPlayerPlaysAFileAndHandsOnTheEnginesEvents()
		{
			using( var player = new AVIPlayer() )
			{
				int h = player.Get_Own_Handle();
				ProgressEventArgs progress = null;
				string caption = null;
				player.Progress += ( s, e ) => progress = e;
				player.CaptionText += ( s, e ) => caption = e.Text;

				player.FileName = "clip.avi";
				player.Open();
				player.Start();
				player.Pause();
				Assert.True( player.Paused );
				player.Resume();
				Assert.False( player.Paused );
				player.Pump();
				// OnProgress takes three longs. With 10, 90, 42 the handler sees EndFrame 90 and
				// CurrentFrame 42, so the second argument is the end frame and the third the
				// current frame.
				NativeEngine.Raise( h, "OnProgress", 10L, 90L, 42L );
				NativeEngine.Raise( h, "OnCaptionText", "hello" );
				player.Stop();
				player.Close();

				// Each method call is recorded on the native object in the order it was made.
				// Reading Paused and raising events add no entries.
				Assert.Equal( new[] { "Open", "Start", "Pause", "Resume", "Pump", "Stop", "Close" }, NativeEngine.Find( h ).Calls );
				Assert.Equal( 42, progress.CurrentFrame );
				Assert.Equal( 90, progress.EndFrame );
				Assert.Equal( "hello", caption );
			}
		}

		[Fact]
		public void DSVideoPlayerPlaysStepsAndReportsTheFile()
		{
			using( var player = new DSVideoPlayer() )
			{
				int h = player.Get_Own_Handle();
				var events = new System.Collections.Generic.List<string>();
				player.Progress += ( s, e ) => events.Add( "progress " + e.CurrentFrame );
				player.Reset += ( s, e ) => events.Add( "reset" );
				player.Stopped += ( s, e ) => events.Add( "stopped" );
				player.CaptionText += ( s, e ) => events.Add( e.Text );
				// These native values are read back later through CanStepFrames, VideoCodecName
				// and Capabilities.
				NativeEngine.Set( h, "CanFrameStep", 1u );
				NativeEngine.Set( h, "VideoCodecName", "MPEG-2" );
				NativeEngine.Set( h, "Capabilities", 5 );

				player.FileName = "clip.mpg";
				Assert.True( player.Open() );
				player.Start();
				// FrameStep is recorded together with its argument as FrameStep(3), and it returns
				// true here.
				Assert.True( player.FrameStep( 3 ) );
				NativeEngine.Raise( h, "OnProgress", 0L, 100L, 3L );
				NativeEngine.Raise( h, "OnCaptionText", "hello" );
				NativeEngine.Raise( h, "OnReset" );
				player.Stop();
				// The stopped entry comes from the raised OnStop, which is raised last, so the
				// event list follows the order of the raises.
				NativeEngine.Raise( h, "OnStop" );

				Assert.Equal( new[] { "Open", "Start", "FrameStep(3)", "Stop" }, NativeEngine.Find( h ).Calls );
				Assert.Equal( new[] { "progress 3", "hello", "reset", "stopped" }, events );
				Assert.Equal( 3L, player.CurrentFrame );
				Assert.Equal( 1u, player.CanStepFrames );
				Assert.Equal( "MPEG-2", player.VideoCodecName );
				Assert.Equal( (DSPlayerCapabilities)5, player.Capabilities );
				Assert.Equal( NativeEngine.GetChild( h, "AspectRatio" ), player.AspectRatio.Get_Own_Handle() );
				Assert.Equal( NativeEngine.GetChild( h, "Interlacing" ), player.Interlacing.Get_Own_Handle() );
				Assert.Equal( NativeEngine.GetChild( h, "Graph" ), player.Graph.Get_Own_Handle() );
			}
		}

		[Fact]
		public void DesignerBuiltDSVideoPlayerShowsItsVideoInTheDock()
		{
			using( var container = new Container() )
			{
				// The dock is created and ended first. The preview link set between the two
				// BeginInit/EndInit pairs must survive both EndInit calls.
				var dock = new DSVideoPreviewDock( container );
				var player = new DSVideoPlayer( container );
				( (ISupportInitialize)dock ).BeginInit();
				( (ISupportInitialize)player ).BeginInit();
				player.FileName = "clip.mpg";
				player.CurrentTime = 2000;
				player.VideoPreview.PreviewDock = dock;
				( (ISupportInitialize)dock ).EndInit();
				( (ISupportInitialize)player ).EndInit();

				int h = player.Get_Own_Handle();
				Assert.Equal( 2000L, NativeEngine.Get<long>( h, "CurrentTime" ) );
				Assert.Same( dock, player.VideoPreview.PreviewDock );
				// The link is kept on both sides: the dock lists the preview in CompLinks, and the
				// native VideoPreview child holds the dock's handle.
				Assert.Contains( player.VideoPreview, dock.CompLinks );
				Assert.Equal( dock.Get_Own_Handle(), NativeEngine.Get<int>( NativeEngine.GetChild( h, "VideoPreview" ), "PreviewDock" ) );
			}
		}

		[Fact]
		public void DockEndedAfterThePlayerStillShowsItsVideo()
		{
			using( var container = new Container() )
			{
				// The order is reversed here. The player's EndInit runs while the dock has no
				// native object yet, and the asserts check that the link still arrives, with
				// exactly one CompLinks entry.
				var player = new DSVideoPlayer( container );
				var dock = new DSVideoPreviewDock( container );
				( (ISupportInitialize)player ).BeginInit();
				( (ISupportInitialize)dock ).BeginInit();
				player.VideoPreview.PreviewDock = dock;
				( (ISupportInitialize)player ).EndInit();
				( (ISupportInitialize)dock ).EndInit();

				Assert.Equal( new object[] { player.VideoPreview }, dock.CompLinks );
				Assert.Equal( dock.Get_Own_Handle(), NativeEngine.Get<int>( NativeEngine.GetChild( player.Get_Own_Handle(), "VideoPreview" ), "PreviewDock" ) );
			}
		}

		[Fact]
		public void SeekSetBeforeEndInitReachesTheEngine()
		{
			using( var container = new Container() )
			{
				var player = new AVIPlayer( container );
				( (ISupportInitialize)player ).BeginInit();
				player.FileName = "clip.avi";
				// Both seek values are kept in storage. CurrentFrame reads back 7 before EndInit
				// writes CurrentTime 5000 and CurrentFrame 7 to the engine.
				player.CurrentTime = 5000;
				player.CurrentFrame = 7;
				Assert.Equal( 7u, player.CurrentFrame );
				( (ISupportInitialize)player ).EndInit();

				int h = player.Get_Own_Handle();
				Assert.Equal( 5000L, NativeEngine.Get<long>( h, "CurrentTime" ) );
				Assert.Equal( 7u, NativeEngine.Get<uint>( h, "CurrentFrame" ) );
			}
		}

		[Fact]
		public void ValuesTakenIntoStorageByBeginInitAreReplayed()
		{
			using( var player = new AVIPlayer() )
			{
				int h = player.Get_Own_Handle();
				// BeginInit on a live player copies ClockSource and CurrentFrame into storage. The
				// getters ignore the native resets to 0 inside the block, and EndInit's replay
				// overwrites them, leaving External and 12.
				player.ClockSource = ClockSource.External;
				player.CurrentFrame = 12;
				( (ISupportInitialize)player ).BeginInit();
				NativeEngine.Set( h, "ClockSource", 0 );
				NativeEngine.Set( h, "CurrentFrame", 0u );
				Assert.Equal( ClockSource.External, player.ClockSource );
				( (ISupportInitialize)player ).EndInit();

				Assert.Equal( ClockSource.External, player.ClockSource );
				Assert.Equal( 12u, player.CurrentFrame );
			}
		}

		[Fact]
		public void RemovedHandlersStopFiringAndTheLastOneUnbinds()
		{
			using( var player = new AVIPlayer() )
			{
				int h = player.Get_Own_Handle();
				int a = 0, b = 0;
				System.EventHandler countA = ( s, e ) => a ++, countB = ( s, e ) => b ++;
				player.Stopped += countA;
				player.Stopped += countB;
				player.Stopped -= countA;
				NativeEngine.Raise( h, "OnStop" );
				Assert.Equal( 0, a );
				Assert.Equal( 1, b );

				player.Stopped -= countB;
				// Removing the last handler unbinds OnStop, so Raise returns null.
				Assert.Null( NativeEngine.Raise( h, "OnStop" ) );
			}
		}

		[Fact]
		public void ErrorHandlerDecisionGoesBackToTheEngine()
		{
			using( var player = new AVIPlayer() )
			{
				int h = player.Get_Own_Handle();
				ErrorEventArgs error = null;
				player.Error += ( s, e ) => { error = e; e.Handled = true; };

				// The arguments are message, code and Handled. Index 2 of the returned array
				// carries the handler's true back.
				object[] back = NativeEngine.Raise( h, "OnError", "cannot decode", 3, false );
				Assert.Equal( "cannot decode", error.Message );
				Assert.Equal( 3, error.Code );
				Assert.Equal( true, back[ 2 ] );
			}
		}

		[Fact]
		public void ASFPlayerReportsTheFrameOfTheOpenedFile()
		{
			// The player is made without using, so Dispose is called explicitly to check that both
			// pins are unregistered afterwards.
			var player = new ASFPlayer();
			int h = player.Get_Own_Handle();
			NativeEngine.Set( h, "Width", 320 );
			NativeEngine.Set( h, "Height", 240 );
			// These native values are read back unchanged through Width, Height and FramePeriod.
			NativeEngine.Set( h, "FramePeriod", 40000L );
			Assert.Equal( "TVLASFPlayer", NativeEngine.Find( h ).ClassName );
			Assert.Equal( 320, player.Width );
			Assert.Equal( 240, player.Height );
			Assert.Equal( 40000L, player.FramePeriod );
			Assert.True( player.OutputPin.IsRegistered && player.AudioOutputPin.IsRegistered );

			player.Dispose();
			Assert.False( player.OutputPin.IsRegistered || player.AudioOutputPin.IsRegistered );
		}
	}
}
