using System.ComponentModel;
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;

namespace VideoLab.Tests
{
	/// <summary>The capture components' jobs, then the rules they rest on.</summary>
	public class CaptureTests
	{
		static int Child( int h, string name ) { return NativeEngine.GetChild( h, name ); }

		[Fact]
		public void CaptureFromADriverRunsAndHandsOnItsEvents()
		{
			using( var capture = new Capture() )
			{
				int h = capture.Get_Own_Handle();
				capture.DriverIndex = 2;
				capture.DriverName = "cam";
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
				Assert.Equal( "cam", capture.DriverName );

				( (ISupportInitialize)capture ).EndInit();
				int h = capture.Get_Own_Handle();
				Assert.Equal( "cam", NativeEngine.Get<string>( h, "DriverName" ) );
				Assert.True( capture.Opened );
				Assert.Equal( 640, NativeEngine.Get<int>( Child( h, "VideoSize" ), "Width" ) );
				Assert.False( NativeEngine.Get<bool>( Child( h, "AudioFormat" ), "Current" ) );
				Assert.Equal( 15, capture.FramesPerSecond );
				NativeEngine.Raise( h, "OnError", "x", 1, false );
				Assert.Equal( 1, errors );
			}
		}
	}
}
