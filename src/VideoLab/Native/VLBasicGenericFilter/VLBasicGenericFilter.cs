/*
 * Provides the native-event dispatchers and the BasicGenericFilter base class for generic video
 * filters. Each dispatcher stores one managed callback and registers or clears a native event by
 * handle and name through AddReffInt and ClearReff on its base type. Its Delegate override
 * converts the raw integer or double arguments into event arguments and calls the callback with
 * the owner. BasicGenericFilter adds the Stopped event, start, stop and clear-queue commands sent
 * by handle, and a SynchronizeType property. While no native handle exists, that property lives in
 * a temporary storage object, and it is copied across in VCL_PopulateStorage and
 * VCL_PopulateFromStorage.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;
using Vcl.Native;
using Vcl;
using Drawing = System.Drawing;
using System.Drawing.Design;
using Ixvotix.Design.VideoLabBasic;


namespace Ixvotix.VideoLab.Native.VLBasicGenericFilter
{
	/// <summary>
	/// Dispatcher for plain EventHandler events: one stored callback per instance, registered
	/// natively under a handle and an event name.
	/// </summary>
	public class _EventHandler_ : _EventHandlerBase_
	{
	protected System.EventHandler mCallBack;

	public _EventHandler_( object aOwner ) : base ( aOwner )
	{
	}

	public override void Delegate( int P1 )
	{
		// Requires AddReff or RemoveReff to have set mCallBack first; handlers receive the owner
		// and a fresh empty EventArgs.
		mCallBack( mOwner, new EventArgs() );
	}

	public void AddReff( int aHandle, string aEventName, System.EventHandler aDelegate )
	{
		// The latest combined delegate replaces any earlier one before the handle and name pair is
		// registered.
		mCallBack = aDelegate;
		AddReffInt( aHandle, aEventName );
	}

	public void RemoveReff( int aHandle, string aEventName, System.EventHandler aDelegate )
	{
		// A null delegate means no subscribers remain, so the native registration is cleared;
		// otherwise only the stored callback changes and the registration stays as it is.
		if( aDelegate == null )
		{
			ClearReff( aHandle, aEventName );
		}

		else
		{
			mCallBack = aDelegate;
		}
	}

	public void CheckReff( int aHandle, string aEventName, System.EventHandler aDelegate )
	{
		// Rebinding happens only when at least one subscriber exists; the registration is cleared
		// and then re-added with the given handle.
		if ( ( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength( 0 ) != 0 ) )
		{
			ClearReff( aHandle, aEventName );
			AddReff( aHandle, aEventName, aDelegate );
		}
	}

	};

} // namespace

namespace Ixvotix.VideoLab.Native.VLBasicGenericFilter
{
	/// <summary>
	/// Same dispatcher shape for StartNotify, whose native callback passes two of its values by
	/// reference.
	/// </summary>
	public class _StartNotify_ : _StartNotifyBase_
	{
	protected Ixvotix.VideoLab.StartNotify mCallBack;

	public _StartNotify_( object aOwner ) : base ( aOwner )
	{
	}

	public override void Delegate( int P1, ref int P2, ref int P3, double P4 )
	{
		// P2, P3 and P4 are wrapped into StartNotifyArgs and the handlers run before anything is
		// written back.
		Ixvotix.VideoLab.StartNotifyArgs aArgs = new Ixvotix.VideoLab.StartNotifyArgs( P2, P3, P4 );
		mCallBack( mOwner, aArgs );
		// Handler changes flow back to the caller: if a handler sets AWidth to 320 and AHeight to
		// 240, P2 becomes 320 and P3 becomes 240 on return.
		P2 = aArgs.AWidth;
		P3 = aArgs.AHeight;
	}

	public void AddReff( int aHandle, string aEventName, Ixvotix.VideoLab.StartNotify aDelegate )
	{
		mCallBack = aDelegate;
		AddReffInt( aHandle, aEventName );
	}

	public void RemoveReff( int aHandle, string aEventName, Ixvotix.VideoLab.StartNotify aDelegate )
	{
		if( aDelegate == null )
		{
			ClearReff( aHandle, aEventName );
		}

		else
		{
			mCallBack = aDelegate;
		}
	}

	public void CheckReff( int aHandle, string aEventName, Ixvotix.VideoLab.StartNotify aDelegate )
	{
		if ( ( aDelegate != null ) && ( aDelegate.GetInvocationList().GetLength( 0 ) != 0 ) )
		{
			ClearReff( aHandle, aEventName );
			AddReff( aHandle, aEventName, aDelegate );
		}
	}

	};

} // namespace

namespace Ixvotix.VideoLab
{
	[ System.ComponentModel.Description("Base class for generic video filters.") ]
	[ System.ComponentModel.ToolboxItem( false ) ]
	public class BasicGenericFilter : CommonFilter
	{
		System.EventHandler __m_VCL_OnStop;
		/// <summary>
		/// Created in _VCL_InitializeDefaults and used by the Stopped accessors, rebinding and
		/// release.
		/// </summary>
		Ixvotix.VideoLab.Native.VLBasicGenericFilter._EventHandler_ __m_VCL_OnStopDispatch;

		/// <summary>
		/// Holds SynchronizeType while values cannot go to a native object; null when no values are
		/// pending.
		/// </summary>
		__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Get_Has_Storage()
		{
			bool __result = __VCL_TMP_Storage__ != null;
			return __result;
		}

		public override /* virtual */ void VCL_PopulateStorage( [MarshalAs(UnmanagedType.U1)] bool InvalidateHandle )
		{
			if( __VCL_TMP_Storage__ == null )
			{
				// The storage is assigned to the field only after it is filled. Because the field
				// is still null here, reading SynchronizeType goes to the native integer property,
				// so the live value is captured.
				var aStorage = new __T_VCL_TMP_STORAGE__();
				if ( Get_Own_Handle() != 0 )
				{
					aStorage.SynchronizeType.Set( SynchronizeType );
				}

				__VCL_TMP_Storage__ = aStorage;
			}

			base.VCL_PopulateStorage( InvalidateHandle );
		}

		public override /* virtual */ void VCL_PopulateFromStorage()
		{
			if ( Get_Own_Handle() != 0 )
			{
				if( __VCL_TMP_Storage__ != null )
				{
					__T_VCL_TMP_STORAGE__ _LocalInstance = __VCL_TMP_Storage__;
					// The field is cleared before applying values so that the SynchronizeType
					// setter writes to the native object instead of back into the storage.
					__VCL_TMP_Storage__ = null;
					
					// Only values actually set are applied; an unassigned entry leaves the native
					// default untouched.
					if ( _LocalInstance.SynchronizeType.IsAssigned() )
					{
						SynchronizeType = _LocalInstance.SynchronizeType.Get();
					}

					IDisposable _Disposable = _LocalInstance as IDisposable;
					if ( _Disposable != null )
					{
						_Disposable.Dispose();
					}
				}

				// Stopped subscribers are rebound under the handle after stored properties are
				// applied.
				__m_VCL_OnStopDispatch.CheckReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
			}

			base.VCL_PopulateFromStorage();
		}

		[ System.ComponentModel.Description("Occurs when the data pumping stops.") ]
		public event System.EventHandler Stopped
		{
			add
			{
				__m_VCL_OnStop = (System.EventHandler) System.Delegate.Combine( __m_VCL_OnStop, value );
				__m_VCL_OnStopDispatch.AddReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
			}
			remove
			{
				__m_VCL_OnStop = (System.EventHandler) System.Delegate.Remove( __m_VCL_OnStop, value );
				__m_VCL_OnStopDispatch.RemoveReff( Get_Own_Handle(), "OnStop", __m_VCL_OnStop );
			}
		}

		[ System.ComponentModel.Browsable( true ) ]
		[ System.ComponentModel.Description("Type of thread buffer synchronization.") ]
		[ System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible ) ]
		[ System.ComponentModel.Editor( typeof( LocalPropertyEditor ), typeof( UITypeEditor ) ) ]
		[ System.ComponentModel.DefaultValue(Ixvotix.SignalLab.SynchronizeType.sltSynchronizeOff ) ]
		public Ixvotix.SignalLab.SynchronizeType SynchronizeType
		{
			get
			{
				// Lookup order: pending storage value, then the native "SynchronizeType" property,
				// then sltSynchronizeOff when there is neither storage nor handle.
				if( __VCL_TMP_Storage__ != null )
				{
					return __VCL_TMP_Storage__.SynchronizeType.Get();
				}

				if( Get_Own_Handle() != 0 )
				{
					return (Ixvotix.SignalLab.SynchronizeType) Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "SynchronizeType" );
				}

				return Ixvotix.SignalLab.SynchronizeType.sltSynchronizeOff;
			}

			set
			{
				// With no handle, storage is created on demand. If storage exists, even alongside
				// a handle, the value waits there until VCL_PopulateFromStorage; otherwise it is
				// written to the native object as an int.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
				{
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
				}

				if ( __VCL_TMP_Storage__ != null )
				{
					__VCL_TMP_Storage__.SynchronizeType.Set( value );
				}

				else
				{
					Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "SynchronizeType", (int) value );
				}
			}
		}

		/// <summary>
		/// The three overloads differ only in how many values they forward with the handle to the
		/// native start command.
		/// </summary>
		public void SendStartCommand( uint AWidth, uint AHeight, uint AFrameDelay, VideoFormat AVideoFormat, uint ARatioWidth, uint ARatioHeight )
		{
			Ixvotix.VideoLab.Native.TVLBasicGenericFilter.SendStartCommand( Get_Own_Handle(), AWidth, AHeight, AFrameDelay, AVideoFormat, ARatioWidth, ARatioHeight );
		}

		public void SendStartCommand( uint AWidth, uint AHeight, uint AFrameDelay, VideoFormat AVideoFormat )
		{
			Ixvotix.VideoLab.Native.TVLBasicGenericFilter.SendStartCommand( Get_Own_Handle(), AWidth, AHeight, AFrameDelay, AVideoFormat );
		}

		public void SendStartCommand( uint AWidth, uint AHeight, uint AFrameDelay )
		{
			Ixvotix.VideoLab.Native.TVLBasicGenericFilter.SendStartCommand( Get_Own_Handle(), AWidth, AHeight, AFrameDelay );
		}

		/// <summary>
		/// The stop and clear-queue commands likewise go straight to the native filter by handle,
		/// with no managed state change.
		/// </summary>
		public void SendStopCommand()
		{
			Ixvotix.VideoLab.Native.TVLBasicGenericFilter.SendStopCommand( Get_Own_Handle() );
		}

		public void ClearQueue()
		{
			Ixvotix.VideoLab.Native.TVLBasicGenericFilter.ClearQueue( Get_Own_Handle() );
		}

		public override /* virtual */ void VCL_DestroyIntStorge()
		{
			// Any pending SynchronizeType value is discarded here, not applied.
			if( __VCL_TMP_Storage__ != null )
			{
				IDisposable _Disposable = __VCL_TMP_Storage__ as IDisposable;
				if ( _Disposable != null )
				{
					_Disposable.Dispose();
				}

				__VCL_TMP_Storage__ = null;
			}

			base.VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			{
				// Created before the base class continues its own defaults, so the Stopped
				// accessors have a dispatcher to call.
				__m_VCL_OnStopDispatch = new Ixvotix.VideoLab.Native.VLBasicGenericFilter._EventHandler_( this );
			}

			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public BasicGenericFilter( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool aReserved ) : base( root, FormInitSection, false )
		{
			// Same construction pattern as the derived classes: on an initialization failure, the
			// parent class's Dispose(true) runs directly and the exception propagates.
			bool tmp__VCLSkipWhenError = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, true );
				--m_InUpdate;
				tmp__VCLSkipWhenError = true;
			}
			
			finally
			{
				if( !tmp__VCLSkipWhenError )
				{
					base.Dispose(true);
				}
			}
		}

		public BasicGenericFilter( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false )
		{
			bool tmp__VCLSkipWhenError = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				tmp__VCLSkipWhenError = true;
			}
			
			finally
			{
				if( !tmp__VCLSkipWhenError )
				{
					base.Dispose(true);
				}
			}
		}

		public BasicGenericFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
		{
			bool tmp__VCLSkipWhenError = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection, false );
				tmp__VCLSkipWhenError = true;
			}
			
			finally
			{
				if( !tmp__VCLSkipWhenError )
				{
					base.Dispose(true);
				}
			}
		}

		public BasicGenericFilter( System.ComponentModel.IContainer container ) : base( container )
		{
			bool tmp__VCLSkipWhenError = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null, false );
				--m_InUpdate;
				tmp__VCLSkipWhenError = true;
			}
			
			finally
			{
				if( !tmp__VCLSkipWhenError )
				{
					base.Dispose(true);
				}
			}
		}

		public BasicGenericFilter( System.ComponentModel.IComponent root ) : base( root )
		{
			bool tmp__VCLSkipWhenError = false;
			try
			{
				++m_InUpdate;
				_VCL_InitializeDefaults( root != null, false );
				--m_InUpdate;
				tmp__VCLSkipWhenError = true;
			}
			
			finally
			{
				if( !tmp__VCLSkipWhenError )
				{
					base.Dispose(true);
				}
			}
		}

		public BasicGenericFilter( int aReserved ) : base( 100 )
		{
			bool tmp__VCLSkipWhenError = false;
			try
			{
				_VCL_InitializeDefaults( false, true );
				tmp__VCLSkipWhenError = true;
			}
			
			finally
			{
				if( !tmp__VCLSkipWhenError )
				{
					base.Dispose(true);
				}
			}
		}

		public BasicGenericFilter() : base( 100 )
		{
			bool tmp__VCLSkipWhenError = false;
			try
			{
				_VCL_InitializeDefaults( false, false );
				tmp__VCLSkipWhenError = true;
			}
			
			finally
			{
				if( !tmp__VCLSkipWhenError )
				{
					base.Dispose(true);
				}
			}
		}

		void ReleaseFilterResources()
		{
			// Once m_IsDisposed is set, neither the storage nor the "OnStop" registration is
			// touched.
			if( m_IsDisposed )
			{
				return;
			}

			if( __VCL_TMP_Storage__ != null )
			{
				IDisposable _Disposable = __VCL_TMP_Storage__ as IDisposable;
				if ( _Disposable != null )
				{
					_Disposable.Dispose();
				}
			}

			__m_VCL_OnStopDispatch.ClearReff( Get_Own_Handle(), "OnStop" );
		}

		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool Disposing )
		{
			if( Disposing )
			{
				// Storage disposal and the "OnStop" release run in try so that base.Dispose(true)
				// still runs if either throws.
				try
				{
					ReleaseFilterResources();
				}
				
				finally
				{
					base.Dispose(true);
				}
			}
			
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Per-property holders whose Set, Get and IsAssigned let the filter tell a value set while
		/// unopened apart from one never set.
		/// </summary>
		private class __T_VCL_TMP_STORAGE__
		{
			public Vcl.VclTmpStorage<Ixvotix.SignalLab.SynchronizeType> SynchronizeType;
			public __T_VCL_TMP_STORAGE__()
			{
			}
		};
	}

}
