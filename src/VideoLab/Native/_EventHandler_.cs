/*
 * Bridges a native event to a managed EventHandler: each dispatcher keeps the owner's current
 * handler chain and invokes it with the owner and fresh EventArgs when the native side calls
 * Delegate.
 */
using System;

namespace Ixvotix.VideoLab.Native
{
	namespace VLDSImageDisplay
	{

		public class _EventHandler_ : _EventHandlerBase_
		{
			protected EventHandler mCallBack;
			public _EventHandler_( Object aOwner) : base( aOwner)
			{
			}

			public override void Delegate(int P1)
			{
				mCallBack( mOwner, new EventArgs() );
			}

			public void AddReff( int aHandle, string aEventName, EventHandler aDelegate)
			{
				mCallBack = aDelegate;
				AddReffInt( aHandle, aEventName );
			}

			public void RemoveReff( int aHandle, string aEventName, EventHandler aDelegate )
			{
				// A null delegate means the last handler is gone, so the native registration is
				// cleared.
				if( aDelegate == null )
					ClearReff( aHandle, aEventName );
				else
					mCallBack = aDelegate;
			}

			public void CheckReff( int aHandle, string aEventName, EventHandler aDelegate )
			{
				// A non-empty chain is cleared and registered again on the given handle.
				if( (( aDelegate != null ) && (( aDelegate.GetInvocationList().GetLength(0) != 0 ))))
				{
					ClearReff( aHandle, aEventName );
					AddReff( aHandle, aEventName, aDelegate );
				}
			}	}

	}
}
