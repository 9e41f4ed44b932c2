/*
 * Gives a DirectShow capture graph two events, ReleaseFilters and AfterRendering, on top of the
 * DSGraph base. Each event keeps its subscribers in a managed multicast delegate and has its own
 * dispatch object. Every add or remove passes the whole resulting delegate, together with the
 * handle and a fixed event name string, to that dispatch object. VCL_PopulateFromStorage hands the
 * current delegates over again once a handle exists. Dispose calls ClearReff for both names before
 * the base is disposed.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixvotix.VideoLab
{
	[Description( "DirectShow Capture Graph settings class." )]
	[ToolboxItem( false )]
	public class DSCaptureGraph : Ixvotix.AudioLab.DSGraph
	{
  /// <summary>
  /// Holds every ReleaseFilters subscriber; this combined delegate, not a single handler, is what
  /// AddReff, RemoveReff and CheckReff receive.
  /// </summary>
  System.EventHandler __m_VCL_OnReleaseFilters;
  /// <summary>
  /// Created in every constructor and used under the name "OnReleaseFilters" by the accessors,
  /// VCL_PopulateFromStorage and _Destroy.
  /// </summary>
  Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_ __m_VCL_OnReleaseFiltersDispatch;
  System.EventHandler __m_VCL_OnAfterRendering;
  Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_ __m_VCL_OnAfterRenderingDispatch;
  public override void VCL_PopulateFromStorage()
  {
   // With handle 0 the delegates stay only in the managed fields; the base population still runs
   // either way.
   if( Get_Own_Handle() != 0 )
   {
	__m_VCL_OnReleaseFiltersDispatch.CheckReff( Get_Own_Handle(), "OnReleaseFilters", __m_VCL_OnReleaseFilters );
	__m_VCL_OnAfterRenderingDispatch.CheckReff( Get_Own_Handle(), "OnAfterRendering", __m_VCL_OnAfterRendering );
   }

   base.VCL_PopulateFromStorage();
  }

		[Description("Occurs when the graph filters are being released(The graph is destroyed.).")]
		public event System.EventHandler ReleaseFilters
		{
			add
			{
    // Delegate.Combine with a null field returns just value, so the first subscription works
    // without a null check.
    __m_VCL_OnReleaseFilters = ( System.EventHandler )System.Delegate.Combine( __m_VCL_OnReleaseFilters, value );
    __m_VCL_OnReleaseFiltersDispatch.AddReff( Get_Own_Handle(), "OnReleaseFilters", __m_VCL_OnReleaseFilters );
			}
			
			remove
			{
    // Delegate.Remove returns null once the last handler is gone, so RemoveReff can be given null
    // when no subscribers remain.
    __m_VCL_OnReleaseFilters = ( System.EventHandler )System.Delegate.Remove( __m_VCL_OnReleaseFilters, value );
    __m_VCL_OnReleaseFiltersDispatch.RemoveReff( Get_Own_Handle(), "OnReleaseFilters", __m_VCL_OnReleaseFilters );
			}
		}

		[Description("Occurs after the Graph has been rendered(All the filters are created and connected.).")]
		public event System.EventHandler AfterRendering
		{
			add
			{
    // Same scheme as ReleaseFilters, under the name "OnAfterRendering".
    __m_VCL_OnAfterRendering = ( System.EventHandler )System.Delegate.Combine( __m_VCL_OnAfterRendering, value );
    __m_VCL_OnAfterRenderingDispatch.AddReff( Get_Own_Handle(), "OnAfterRendering", __m_VCL_OnAfterRendering );
			}
			
			remove
			{
    __m_VCL_OnAfterRendering = ( System.EventHandler )System.Delegate.Remove( __m_VCL_OnAfterRendering, value );
    __m_VCL_OnAfterRenderingDispatch.RemoveReff( Get_Own_Handle(), "OnAfterRendering", __m_VCL_OnAfterRendering );
			}
		}

		/// <summary>
		/// Adds nothing to the base; the dispatch objects are not touched here.
		/// </summary>
		public override void VCL_DestroyIntStorge()
		{
  base.VCL_DestroyIntStorge();
		}

		#region Constructor & Destructor
  public DSCaptureGraph( int handle ) : base( handle )
  {
   // InitFailed turns false only after both dispatch objects exist, so if either constructor
   // throws, the finally disposes the base and the exception still propagates.
   bool InitFailed = true;
   try
   {
	__m_VCL_OnReleaseFiltersDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	__m_VCL_OnAfterRenderingDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	InitFailed = false;
   }

   finally
   {
	if( InitFailed )
	 base.Dispose( true );
   }
  }

		/// <summary>
		/// Same body as the handle constructor; only the base call differs, as in each constructor
		/// below.
		/// </summary>
		public DSCaptureGraph( Vcl.IVclContainer container, int handle, DSCaptureGraph other ) : base( container, handle, other )
		{
   bool InitFailed = true;
   try
   {
	__m_VCL_OnReleaseFiltersDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	__m_VCL_OnAfterRenderingDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	InitFailed = false;
   }

   finally
   {
	if( InitFailed )
	 base.Dispose( true );
   }
		}

		public DSCaptureGraph( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
   bool InitFailed = true;
   try
   {
	__m_VCL_OnReleaseFiltersDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	__m_VCL_OnAfterRenderingDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	InitFailed = false;
   }

   finally
   {
	if( InitFailed )
	 base.Dispose( true );
   }
		}

		public DSCaptureGraph( Vcl.IVclContainer container, string property_name, DSCaptureGraph other ) : base( container, property_name, other )
		{
   bool InitFailed = true;
   try
   {
	__m_VCL_OnReleaseFiltersDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	__m_VCL_OnAfterRenderingDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	InitFailed = false;
   }

   finally
   {
	if( InitFailed )
	 base.Dispose( true );
   }
		}

		public DSCaptureGraph( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
   bool InitFailed = true;
   try
   {
	__m_VCL_OnReleaseFiltersDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	__m_VCL_OnAfterRenderingDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	InitFailed = false;
   }

   finally
   {
	if( InitFailed )
	 base.Dispose( true );
   }
		}

		public DSCaptureGraph( Vcl.IVclContainer container ) : base( container )
		{
   bool InitFailed = true;
   try
   {
	__m_VCL_OnReleaseFiltersDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	__m_VCL_OnAfterRenderingDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	InitFailed = false;
   }

   finally
   {
	if( InitFailed )
	 base.Dispose( true );
   }
		}

		public DSCaptureGraph() : base()
		{
   bool InitFailed = true;
   try
   {
	__m_VCL_OnReleaseFiltersDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	__m_VCL_OnAfterRenderingDispatch = new Ixvotix.VideoLab.Native.VLDSCapture._EventHandler_( this );
	InitFailed = false;
   }

   finally
   {
	if( InitFailed )
	 base.Dispose( true );
   }
		}

		#endregion

  private void _Destroy()
  {
   // Returns early once m_IsDisposed is set, so a repeated dispose does not call ClearReff again.
   if( m_IsDisposed )
	return;

   __m_VCL_OnReleaseFiltersDispatch.ClearReff( Get_Own_Handle(), "OnReleaseFilters" );
   __m_VCL_OnAfterRenderingDispatch.ClearReff( Get_Own_Handle(), "OnAfterRendering" );
  }

  protected override void Dispose([MarshalAs (UnmanagedType.U1)] bool disposing)
  {
   // The registrations are cleared only when disposing is true; the finally runs
   // base.Dispose(true) even if ClearReff throws, and the finalizer path goes straight to
   // base.Dispose(false).
   if( disposing )
   {
	try
	{
	 _Destroy();
	}

	finally
	{
	 base.Dispose( true );
	}
   }
   else
	base.Dispose( false );
  }
	}
}
