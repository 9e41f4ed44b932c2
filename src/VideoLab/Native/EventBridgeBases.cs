namespace Ixvotix.VideoLab.Native
{
	/// <summary>
	/// Binds an engine event of a native object to this bridge; the engine then calls the bridge's
	/// Delegate, which hands the call on to the managed handlers with the owner as sender. One
	/// bridge is bound per handle and event, so binding again replaces it; handle 0 binds nothing.
	/// </summary>
	public abstract class _NativeEventBase_
	{
		protected object mOwner;

		protected _NativeEventBase_( object aOwner )
		{
			mOwner = aOwner;
		}

		protected void AddReffInt( int aHandle, string aEventName )
		{
			Vcl.Native.NativeEngine.Bind( aHandle, aEventName, this );
		}

		public void ClearReff( int aHandle, string aEventName )
		{
			Vcl.Native.NativeEngine.Unbind( aHandle, aEventName );
		}
	}

	public abstract class _EventHandlerBase_ : _NativeEventBase_
	{
		protected _EventHandlerBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1 );
	}

	public abstract class _OnRawCaptionDataBase_ : _NativeEventBase_
	{
		protected _OnRawCaptionDataBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, string P2 );
	}

	public abstract class _ErrorEventBase_ : _NativeEventBase_
	{
		protected _ErrorEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, string P2, int P3, ref bool P4 );
	}

	public abstract class _WarningEventBase_ : _NativeEventBase_
	{
		protected _WarningEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, string P2, int P3 );
	}

	public abstract class _CaptureStatusEventBase_ : _NativeEventBase_
	{
		protected _CaptureStatusEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, string P2, int P3 );
	}

	public abstract class _ProgressEventBase_ : _NativeEventBase_
	{
		protected _ProgressEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, long P2, long P3, long P4 );
	}

	public abstract class _TextCaptionEventBase_ : _NativeEventBase_
	{
		protected _TextCaptionEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, string P2 );
	}

	public abstract class _AVITextCaptionBase_ : _NativeEventBase_
	{
		protected _AVITextCaptionBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, string P2 );
	}

	public abstract class _LoggerProgressEventBase_ : _NativeEventBase_
	{
		protected _LoggerProgressEventBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, long P2 );
	}

	/// <summary>P2, P3: the width and height, which the handlers may change; P4: the frame delay.</summary>
	public abstract class _StartNotifyBase_ : _NativeEventBase_
	{
		protected _StartNotifyBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, ref int P2, ref int P3, double P4 );
	}

	/// <summary>P2: the shift state; P3, P4: the position.</summary>
	public abstract class _MouseMoveEventHandlerBase_ : _NativeEventBase_
	{
		protected _MouseMoveEventHandlerBase_( object aOwner ) : base( aOwner ) { }
		public abstract void Delegate( int P1, byte P2, int P3, int P4 );
	}

	/// <summary>
	/// Mouse button events: the engine passes the button, the shift state and the position, and the
	/// handler receives them as MouseEventArgs.
	/// </summary>
	public class _MouseEventHandlerBase_ : _NativeEventBase_
	{
		protected System.Windows.Forms.MouseEventHandler mCallBack;

		public _MouseEventHandlerBase_( object aOwner ) : base( aOwner ) { }

		public void Delegate( int P1, Vcl.MouseButton P2, byte P3, int P4, int P5 )
		{
			mCallBack( mOwner, new System.Windows.Forms.MouseEventArgs( Module.ToFormsMouseButtons( P2 ), 1, P4, P5, 0 ) );
		}
	}
}
