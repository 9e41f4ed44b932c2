/*
 * Keeps one Windows Forms mouse handler for a handle and event name on top of the base class.
 * AddReff stores the delegate in mCallBack before calling AddReffInt. CheckReff clears the
 * registration and then registers it again.
 */
using System;

namespace Ixvotix.VideoLab.Native.DSPreviewProps
{
    public class _MouseEventHandler_ : _MouseEventHandlerBase_
    {
        public _MouseEventHandler_( Object aOwner ) : base ( aOwner )
        {
        }

        public void AddReff( int aHandle, String aEventName, System.Windows.Forms.MouseEventHandler aDelegate )
        {
            mCallBack = aDelegate;
            AddReffInt( aHandle, aEventName );
        }

        public void RemoveReff( int aHandle, String aEventName, System.Windows.Forms.MouseEventHandler aDelegate )
        {
            // A null delegate clears the registration, while a non-null one only replaces the
            // stored callback and leaves the registration in place.
            if( aDelegate == null )
                ClearReff( aHandle, aEventName );
            else
                mCallBack = aDelegate;
        }

        public void CheckReff( int aHandle, String aEventName, System.Windows.Forms.MouseEventHandler aDelegate )
        {
            if( aDelegate != null )
                if( aDelegate.GetInvocationList().GetLength( 0 ) != 0 )
                {
                    ClearReff( aHandle, aEventName );
                    AddReff( aHandle, aEventName, aDelegate );
                }
        }

    }
}
