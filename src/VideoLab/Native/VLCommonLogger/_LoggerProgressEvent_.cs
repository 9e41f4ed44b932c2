/*
 * Connects the native logger's progress callback to a .NET LoggerProgressEvent. AddReff stores the
 * subscriber delegate and registers the native hook. When the native side calls Delegate, the
 * frame value is wrapped in LoggerProgressEventArgs and the stored callback is invoked with the
 * owner as sender. RemoveReff and CheckReff keep the stored delegate and the native hook in step
 * as subscribers change or the hook must be registered again.
 */
namespace Ixvotix.VideoLab.Native.VLCommonLogger
{
using System;
using Vcl.Native;
using Vcl.Common;
 
public class _LoggerProgressEvent_: _LoggerProgressEventBase_
{
	protected	Ixvotix.VideoLab.LoggerProgressEvent	mCallBack;
	public _LoggerProgressEvent_(object aOwner) : base (aOwner) {}

	#region Interface Service incomming Methods ********************************
	/// <summary>
	/// P1 is not used; P2 becomes CurrentFrame.
	/// </summary>
	public override void Delegate(int P1, long P2)
	{
		Ixvotix.VideoLab.LoggerProgressEventArgs Stack;
		Stack = new Ixvotix.VideoLab.LoggerProgressEventArgs(P2);
		mCallBack(mOwner,	Stack);
	}

	#endregion Interface Service incomming Methods *****************************

	#region Specialized Methods *************************************************

	public void AddReff( int aHandle, string aEventName, Ixvotix.VideoLab.LoggerProgressEvent aDelegate )
	{ 
		mCallBack = aDelegate;
		base.AddReffInt( aHandle, aEventName );
	}

	public void RemoveReff( int aHandle, string aEventName, Ixvotix.VideoLab.LoggerProgressEvent aDelegate )
	{ 

		// The native hook is cleared only when no handlers remain. Otherwise the registration
		// stays in place and calls the remaining handlers.
		if( aDelegate == null )
			base.ClearReff( aHandle, aEventName );
		else
			mCallBack = aDelegate;
	}

	public void CheckReff( int aHandle, string aEventName, Ixvotix.VideoLab.LoggerProgressEvent aDelegate )
	{ 
		if( aDelegate != null )
			if( aDelegate.GetInvocationList().GetLength( 0 ) > 0 )
			{ 
				base.ClearReff( aHandle, aEventName );
				AddReff( aHandle, aEventName, aDelegate );
			}
	}


	#endregion Specialized Methods **********************************************

}

} // namespace
