/*
 * Bridges native event callbacks to .NET delegates. Each handler class stores one delegate in
 * mCallBack, registers the named event on a handle through the base's AddReffInt, and when the
 * native side calls back, invokes the delegate with mOwner as the sender. _EventHandler_ passes
 * plain EventArgs, while _OnRawCaptionData_ wraps its string argument in OnRawCaptionDataArgs.
 */
using System;

namespace Ixvotix.VideoLab.Native.VLDSCapture
{
	public class _EventHandler_ : _EventHandlerBase_
	{
		// Define the event handlers.
		protected System.EventHandler mCallBack;

        public _EventHandler_( object aOwner ) : base( aOwner )
		{
		}
		
		/// <summary>
		/// The integer argument is not passed on, and AddReff must have set mCallBack before this
		/// callback arrives.
		/// </summary>
		public override void Delegate(int P1)
		{
			// Raise the event by using the () operator.
		    mCallBack( mOwner, new System.EventArgs() );
		}


		/// <summary>
		/// The delegate is stored before native registration so that it is in place by the time a
		/// callback can arrive.
		/// </summary>
		public void AddReff( int aHandle, string aEventName, System.EventHandler aDelegate )
		{
			mCallBack = aDelegate;
		    AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, System.EventHandler aDelegate )
		{

		    // The native registration is cleared only when null is passed. A non-null delegate
		    // (the handlers that remain) replaces mCallBack.
		    if( aDelegate == null )
				ClearReff( aHandle, aEventName );				
			else
				mCallBack = aDelegate;

		}
				
	    public void CheckReff( int aHandle, string aEventName, System.EventHandler aDelegate )
		{
			
            // Re-registers only for a non-null delegate that has at least one target: the old
            // registration is cleared, then AddReff stores the delegate and registers again.
            if( ( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength(0) != 0 ) )
            {
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
				
		}
	};		
		
	
	public class _OnRawCaptionData_ : _OnRawCaptionDataBase_
	{
		// Define the event handlers.
		protected Ixvotix.VideoLab.OnRawCaptionData mCallBack;

        public _OnRawCaptionData_( object aOwner ) : base( aOwner )
		{
		}
		
		/// <summary>
		/// P1 is dropped, so only the caption string reaches the handler.
		/// </summary>
		public override void Delegate(int P1, string P2)
		{
							
			Ixvotix.VideoLab.OnRawCaptionDataArgs event_info = new Ixvotix.VideoLab.OnRawCaptionDataArgs(P2);
			mCallBack( mOwner, event_info );
		}


		public void AddReff( int aHandle, string aEventName, Ixvotix.VideoLab.OnRawCaptionData aDelegate )
		{
			mCallBack = aDelegate;
		    AddReffInt( aHandle, aEventName );
		}

		public void RemoveReff( int aHandle, string aEventName, Ixvotix.VideoLab.OnRawCaptionData aDelegate )
		{

		    // Passing null clears the native registration; otherwise the remaining delegate
		    // replaces mCallBack.
		    if( aDelegate == null )
				ClearReff( aHandle, aEventName );				
			else
				mCallBack = aDelegate;

		}
				
	    public void CheckReff( int aHandle, string aEventName, Ixvotix.VideoLab.OnRawCaptionData aDelegate )
		{
			
            if( ( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength(0) != 0 ) )
            {
				ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
				
		}
	};		
		
}
