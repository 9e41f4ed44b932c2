/*
 * Adds a Started event to the video filter base class. Subscribers are kept as one combined
 * StartNotify delegate, which is mirrored into a dispatcher object that registers it with the
 * native filter under the name "OnStart". Every constructor runs _VCL_InitializeDefaults after the
 * base constructor, and that creates the dispatcher. After that, subscribing or unsubscribing
 * passes the whole delegate list to the dispatcher, VCL_PopulateFromStorage rebinds it under a
 * live handle, and Dispose clears the registration before handing off to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Ixvotix.SignalLab;
using Vcl.Native;
using Vcl;
using Drawing = System.Drawing;
using System.Drawing.Design;


namespace Ixvotix.VideoLab
{
	[ System.ComponentModel.Description("Base class for generic video filters.") ]
	[ System.ComponentModel.ToolboxItem( false ) ]
	public class BasicStartGenericFilter : BasicGenericFilter
	{
		/// <summary>
		/// Combined list of Started subscribers; the dispatcher is handed this whole list each
		/// time, never a single handler.
		/// </summary>
		StartNotify __m_VCL_OnStart;
		/// <summary>
		/// Created in _VCL_InitializeDefaults; the event accessors and the release code call it
		/// without a null check, so they rely on initialization having run.
		/// </summary>
		Ixvotix.VideoLab.Native.VLBasicGenericFilter._StartNotify_ __m_VCL_OnStartDispatch;

		public override /* virtual */ void VCL_PopulateFromStorage()
		{
			// Only with a nonzero native handle: CheckReff clears and re-adds the current
			// subscriber list under that handle before the base classes rebind their own events.
			if ( Get_Own_Handle() != 0 )
			{
				__m_VCL_OnStartDispatch.CheckReff( Get_Own_Handle(), "OnStart", __m_VCL_OnStart );
			}

			base.VCL_PopulateFromStorage();
		}

		[ System.ComponentModel.Description("Occurs when the data pumping starts.") ]
		public event StartNotify Started
		{
			add
			{
				// The field is updated first so the dispatcher receives the full combined list,
				// not just the handler being added.
				__m_VCL_OnStart = (StartNotify) System.Delegate.Combine( __m_VCL_OnStart, value );
				__m_VCL_OnStartDispatch.AddReff( Get_Own_Handle(), "OnStart", __m_VCL_OnStart );
			}
			remove
			{
				// If this removes the last handler the remaining list is null and the dispatcher
				// unregisters "OnStart"; otherwise it only swaps its stored callback.
				__m_VCL_OnStart = (StartNotify) System.Delegate.Remove( __m_VCL_OnStart, value );
				__m_VCL_OnStartDispatch.RemoveReff( Get_Own_Handle(), "OnStart", __m_VCL_OnStart );
			}
		}

		public override /* virtual */ void VCL_DestroyIntStorge()
		{
			base.VCL_DestroyIntStorge();
		}

		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool Opened )
		{
			{
				// The dispatcher gets this component as its owner and must exist before any
				// Started subscription.
				__m_VCL_OnStartDispatch = new Ixvotix.VideoLab.Native.VLBasicGenericFilter._StartNotify_( this );
			}

			base._VCL_InitializeDefaults( FormInitSection, true );
		}

		public BasicStartGenericFilter( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection, [MarshalAs(UnmanagedType.U1)] bool aReserved ) : base( root, FormInitSection, false )
		{
			// The flag becomes true only after initialization completes; if initialization throws,
			// the finally block calls the base class's Dispose(true) directly, bypassing this
			// class's override, and the exception still propagates.
			bool tmp__VCLSkipWhenError = false;
			try
			{
				// m_InUpdate stays nonzero while defaults are set up; derived initialization reads
				// it (GenericFilter passes m_InUpdate == 0 to OpenVcl).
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

		public BasicStartGenericFilter( System.ComponentModel.IComponent root, [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( root, FormInitSection, false )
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

		/// <summary>
		/// This constructor and the int and parameterless ones do not adjust m_InUpdate around
		/// initialization.
		/// </summary>
		public BasicStartGenericFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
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

		public BasicStartGenericFilter( System.ComponentModel.IContainer container ) : base( container )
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

		public BasicStartGenericFilter( System.ComponentModel.IComponent root ) : base( root )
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

		public BasicStartGenericFilter( int aReserved ) : base( 100 )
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

		public BasicStartGenericFilter() : base( 100 )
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

		void ReleaseStartResources()
		{
			// Once m_IsDisposed is set, the native "OnStart" registration is not touched.
			if( m_IsDisposed )
			{
				return;
			}

			__m_VCL_OnStartDispatch.ClearReff( Get_Own_Handle(), "OnStart" );
		}

		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool Disposing )
		{
			if( Disposing )
			{
				// Release runs inside try so that base.Dispose(true) in finally still executes if
				// clearing the registration throws; the Disposing == false path leaves the
				// dispatcher alone.
				try
				{
					ReleaseStartResources();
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
	}

}
