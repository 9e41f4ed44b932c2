/*
 * Checks the wrapper life cycle through AVIPlayer and AVILogger. A component made in code gets its
 * native object at once and writes and reads through it. A container-built one holds values and
 * handlers until EndInit. Nested setting objects and compression items keep their values when
 * EndInit creates their native children. Dispose destroys the native object once and leaves the
 * handle at 0.
 */
using System.ComponentModel;
using Ixvotix.VideoLab;
using Vcl.Native;
using Xunit;

namespace VideoLab.Tests
{
	/// <summary>The wrapper life cycle that every component rests on, through AVIPlayer.</summary>
	public class RuntimeTests
	{
		[Fact]
		public void ComponentMadeInCodeWritesThroughToItsNativeObject()
		{
			var player = new AVIPlayer();
			int h = player.Get_Own_Handle();
			Assert.Equal( "TVLAVIPlayer", NativeEngine.Find( h ).ClassName );

			player.FileName = "a.avi";
			// PlaySegment is a child object, so its StopFrame lands on the native PlaySegment
			// child, found by name.
			player.PlaySegment.StopFrame = 42;
			Assert.Equal( "a.avi", NativeEngine.Get<string>( h, "FileName" ) );
			Assert.Equal( 42, NativeEngine.Get<int>( NativeEngine.GetChild( h, "PlaySegment" ), "StopFrame" ) );

			// Loop is stored natively as an int, and 1 reads back as true.
			NativeEngine.Set( h, "Loop", 1 );
			Assert.True( player.Loop );
		}

		[Fact]
		public void DesignerBuiltComponentBuffersUntilEndInitThenReplays()
		{
			using( var container = new Container() )
			{
				var player = new AVIPlayer( container );
				( (ISupportInitialize)player ).BeginInit();
				int stops = 0;
				player.Stopped += ( s, e ) => stops ++;
				player.FileName = "b.avi";
				player.Loop = true;
				// Before EndInit there is no native object, so the handle is 0 while the getter
				// still returns the stored name.
				Assert.Equal( 0, player.Get_Own_Handle() );
				Assert.Equal( "b.avi", player.FileName );

				( (ISupportInitialize)player ).EndInit();
				int h = player.Get_Own_Handle();
				Assert.NotEqual( 0, h );
				Assert.Equal( "b.avi", NativeEngine.Get<string>( h, "FileName" ) );
				Assert.Equal( 1, NativeEngine.Get<int>( h, "Loop" ) );
				NativeEngine.Raise( h, "OnStop" );
				Assert.Equal( 1, stops );
			}
		}

		[Fact]
		public void SettingObjectsKeepTheirValuesWhenEndInitRebuildsThem()
		{
			using( var container = new Container() )
			{
				var player = new AVIPlayer( container );
				var logger = new AVILogger( container );
				( (ISupportInitialize)player ).BeginInit();
				( (ISupportInitialize)logger ).BeginInit();
				player.PlaySegment.StopFrame = 42;
				logger.Compression.Enabled = true;
				logger.Compression.Compressions.Add().Compressor = "XVID";
				( (ISupportInitialize)player ).EndInit();
				( (ISupportInitialize)logger ).EndInit();

				Assert.Equal( 42, player.PlaySegment.StopFrame );
				Assert.Equal( 42, NativeEngine.Get<int>( NativeEngine.GetChild( player.Get_Own_Handle(), "PlaySegment" ), "StopFrame" ) );
				Assert.True( logger.Compression.Enabled );
				Assert.Equal( "XVID", logger.Compression.Compressions[ 0 ].Compressor );
				// Adding after EndInit extends the replayed collection rather than starting a new
				// one, so Count is 2.
				logger.Compression.Compressions.Add();
				Assert.Equal( 2, logger.Compression.Compressions.Count );
			}
		}

		[Fact]
		public void DisposeDestroysTheNativeObjectOnce()
		{
			var player = new AVIPlayer();
			int h = player.Get_Own_Handle();
			player.Stopped += ( s, e ) => { };
			player.Dispose();
			// The second Dispose must not fail, and afterwards the handle reads 0.
			player.Dispose();
			Assert.Null( NativeEngine.Find( h ) );
			Assert.Equal( 0, player.Get_Own_Handle() );
		}
	}
}
