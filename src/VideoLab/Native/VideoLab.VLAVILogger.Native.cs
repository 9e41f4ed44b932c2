/*
 * Passes native error notifications on to a managed ErrorEvent. Delegate wraps the native
 * arguments in ErrorEventArgs, calls the stored callback with the owner, and writes the handler's
 * Handled flag back through the ref parameter. The Reff methods keep that callback and the native
 * registration for a handle and event name in step.
 */
namespace Ixvotix.VideoLab.Native
{
	namespace VLAVILogger
	{
		public class _ErrorEvent_: _ErrorEventBase_
		{
			protected Ixvotix.SignalLab.ErrorEvent mCallBack;
        
			public _ErrorEvent_( object aOwner ) : base( aOwner )
			{
			}
        
			public override void Delegate( int P1, string P2, int P3, ref bool P4 )
			{
				Ixvotix.SignalLab.ErrorEventArgs Value = new Ixvotix.SignalLab.ErrorEventArgs( P2, P3, P4 );
				mCallBack( mOwner, Value );
				P4 = Value.Handled;
			}
        
			public void AddReff( int aHandle, string aEventName, Ixvotix.SignalLab.ErrorEvent aDelegate )
			{
				mCallBack = aDelegate;
				AddReffInt( aHandle, aEventName );
			}
        
			public void RemoveReff( int aHandle, string aEventName, Ixvotix.SignalLab.ErrorEvent aDelegate )
			{
				// A null delegate means the last handler was removed, so the native registration
				// is cleared.
				if( aDelegate == null )
					ClearReff( aHandle, aEventName );
				else
					mCallBack = aDelegate;
			}
        
			public void CheckReff( int aHandle, string aEventName, Ixvotix.SignalLab.ErrorEvent aDelegate )
			{
				if( ( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength(0) != 0 ) )
				{
					ClearReff( aHandle, aEventName );
					AddReff( aHandle, aEventName, aDelegate );
				}
			}

		}
	}
}
