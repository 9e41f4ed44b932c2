namespace Ixvotix.VideoLab.Native.VLGenericGen
{
	/// <summary>
	/// Bridges the native OnGenerate notification to the owner's Generate handlers. P2 is the
	/// handle of the buffer for the new frame; the handlers get it as a VideoBuffer.
	/// </summary>
	public class _GenerateEvent_ : _NativeEventBase_
	{
		protected Ixvotix.VideoLab.VideoGenerateEvent mCallBack;

		public _GenerateEvent_( object aOwner ) : base( aOwner )
		{
		}

		public void Delegate( int P1, int P2 )
		{
			mCallBack( mOwner, new Ixvotix.VideoLab.VideoGenerateEventArgs( new Ixvotix.VideoLab.VideoBuffer( P2 ) ) );
		}

		public void AddReff( int aHandle, string aEventName, Ixvotix.VideoLab.VideoGenerateEvent aDelegate )
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, Ixvotix.VideoLab.VideoGenerateEvent aDelegate )
		{
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		public void CheckReff( int aHandle, string aEventName, Ixvotix.VideoLab.VideoGenerateEvent aDelegate )
		{
			if( ( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength( 0 ) != 0 ) )
			{
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
		}
	}
}
