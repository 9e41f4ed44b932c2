/*
 * A toolbox-visible video filter that opens the native "TVLGenericVCFilter" object. It exposes a
 * ProcessData event, registered natively as "OnProcessData", and a SendData method that hands a
 * VideoBuffer to the native object by this component's handle. Its ProcessData subscribers follow
 * the same lifecycle as the base classes' events: they are combined into one delegate, passed to a
 * dispatcher, rebound in VCL_PopulateFromStorage and cleared in Dispose before the base classes
 * dispose.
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
	[ System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ) ) ]
	[  System.Drawing.ToolboxBitmap(typeof( GenericFilter )) ]
	[ System.ComponentModel.ToolboxItem( true ) ]
	[ System.ComponentModel.Description("User defined filter for Video data.") ]
	public class GenericFilter : BasicStartGenericFilter
	{
		VideoProcessDataEvent __m_VCL_ProcessData;
		Ixvotix.VideoLab.Native.SLGenericFilter._ProcessDataEvent_ __m_VCL_ProcessDataDispatch;

		protected void _VCL_InitializeDefaults( [MarshalAs(UnmanagedType.U1)] bool FormInitSection )
		{
			// The native library is loaded before OpenVcl creates the object by class name. The
			// last argument is true only while m_InUpdate is zero, so it is false when this is
			// built through the container constructor.
			Ixvotix.VideoLab.Native.TVLGenericFilter._LoagVCLLibrary_();
			base.OpenVcl( "TVLGenericVCFilter", FormInitSection, m_InUpdate == 0 );
			// After the native object is opened, this calls BasicStartGenericFilter's two-argument
			// initialization and then creates the ProcessData dispatcher owned by this component.
			_VCL_InitializeDefaults( FormInitSection, true );
			__m_VCL_ProcessDataDispatch = new Ixvotix.VideoLab.Native.SLGenericFilter._ProcessDataEvent_( this );
		}

		public override /* virtual */ void VCL_PopulateFromStorage()
		{
			if ( Get_Own_Handle() != 0 )
			{
				// ProcessData is rebound first; the base call then rebinds Started, then Stopped,
				// and applies stored properties.
				__m_VCL_ProcessDataDispatch.CheckReff( Get_Own_Handle(), "OnProcessData", __m_VCL_ProcessData );
			}

			base.VCL_PopulateFromStorage();
		}

		public GenericFilter( [MarshalAs(UnmanagedType.U1)] bool FormInitSection ) : base( FormInitSection )
		{
			bool tmp__VCLSkipWhenError = false;
			try
			{
				_VCL_InitializeDefaults( FormInitSection );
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

		public GenericFilter( System.ComponentModel.IContainer container ) : base( container )
		{
			bool tmp__VCLSkipWhenError = false;
			try
			{
				// Only this constructor raises m_InUpdate around initialization, so only here does
				// OpenVcl receive false for its last argument.
				++m_InUpdate;
				_VCL_InitializeDefaults( container != null );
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

		public GenericFilter( System.ComponentModel.IComponent root ) : base( root )
		{
			bool tmp__VCLSkipWhenError = false;
			try
			{
				_VCL_InitializeDefaults( root != null );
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

		public GenericFilter()
		{
			bool tmp__VCLSkipWhenError = false;
			try
			{
				_VCL_InitializeDefaults( false );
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

		void ReleaseProcessDataResources()
		{
			// Removes the native "OnProcessData" registration for the current handle.
			__m_VCL_ProcessDataDispatch.ClearReff( Get_Own_Handle(), "OnProcessData" );
		}

		[ System.ComponentModel.Description("Occurs when a data buffer is received.") ]
		public event VideoProcessDataEvent ProcessData
		{
			add
			{
				// Same pattern as Started: the dispatcher always holds the full list, and removing
				// the last handler unregisters "OnProcessData".
				__m_VCL_ProcessData = (VideoProcessDataEvent) System.Delegate.Combine( __m_VCL_ProcessData, value );
				__m_VCL_ProcessDataDispatch.AddReff( Get_Own_Handle(), "OnProcessData", __m_VCL_ProcessData );
			}
			remove
			{
				__m_VCL_ProcessData = (VideoProcessDataEvent) System.Delegate.Remove( __m_VCL_ProcessData, value );
				__m_VCL_ProcessDataDispatch.RemoveReff( Get_Own_Handle(), "OnProcessData", __m_VCL_ProcessData );
			}
		}

		public void SendData( VideoBuffer OutBuffer )
		{
			Ixvotix.VideoLab.Native.TVLGenericFilter.SendData( Get_Own_Handle(), OutBuffer );
		}
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool Disposing )
		{
			if( Disposing )
			{
				// The ProcessData registration is cleared before base.Dispose(true), which runs in
				// finally even if clearing throws.
				try
				{
					ReleaseProcessDataResources();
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
