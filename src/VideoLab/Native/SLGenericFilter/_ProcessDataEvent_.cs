namespace Ixvotix.VideoLab.Native.SLGenericFilter
{
	/// <summary>
	/// Bridges the native OnProcessData notification to the owner's ProcessData handlers. P2 is the
	/// handle of the buffer received; the handlers get it as a VideoBuffer.
	/// </summary>
	public class _ProcessDataEvent_ : _NativeEventBase_
	{
		protected Ixvotix.VideoLab.VideoProcessDataEvent mCallBack;

		public _ProcessDataEvent_( object aOwner ) : base( aOwner )
		{
		}

		public void Delegate( int P1, int P2 )
		{
			mCallBack( mOwner, new Ixvotix.VideoLab.VideoProcessDataEventArgs( new Ixvotix.VideoLab.VideoBuffer( P2 ) ) );
		}

		public void AddReff( int aHandle, string aEventName, Ixvotix.VideoLab.VideoProcessDataEvent aDelegate )
		{
			mCallBack = aDelegate;
			AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, Ixvotix.VideoLab.VideoProcessDataEvent aDelegate )
		{
			if( aDelegate == null )
				ClearReff( aHandle, aEventName );
			else
				mCallBack = aDelegate;
		}

		public void CheckReff( int aHandle, string aEventName, Ixvotix.VideoLab.VideoProcessDataEvent aDelegate )
		{
			if( ( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength( 0 ) != 0 ) )
			{
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
		}
	}
}
