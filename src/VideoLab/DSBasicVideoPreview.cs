/*
 * Wraps a native preview-settings object reached by handle and exposes a Visible flag, a
 * PreviewDock link and three mouse events. While the object has no own handle, Visible writes are
 * held in a private temporary storage object. VCL_PopulateStorage snapshots native values into
 * that storage, and VCL_PopulateFromStorage replays them onto the native object, passes the event
 * chains to their dispatchers again and pushes the dock link. Adding or removing a mouse handler
 * keeps a managed delegate chain and hands the whole combined chain to a per-event dispatch
 * object, keyed by the native event name. Every constructor builds the three dispatch objects and
 * disposes the base if construction throws.
 */
namespace Ixvotix.VideoLab
{
    [System.ComponentModel.Description("Basic Video Preview settings class.")]
    [System.ComponentModel.ToolboxItem(false)]
    public class DSBasicVideoPreview : Vcl.VclProperty
    {
        /// <summary>
        /// Managed chain of MouseMove subscribers; its dispatcher is always given the whole chain,
        /// never just the one handler being added or removed.
        /// </summary>
        private System.Windows.Forms.MouseEventHandler __m_VCL_OnMouseMove ;
        private global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseMoveEventHandler_ __m_VCL_OnMouseMoveDispatch ;
        [System.ComponentModel.Description("Occurs when the user moves the mouse pointer while the mouse pointer is over a control.")]
        public event System.Windows.Forms.MouseEventHandler MouseMove
        {
            // The handler is combined first and the combined delegate is registered afterwards, so
            // subscribing A and then B passes A, and then A+B. VCL_PopulateFromStorage later
            // passes the same chain to CheckReff.
            add {
                __m_VCL_OnMouseMove = (System.Windows.Forms.MouseEventHandler)System.Delegate.Combine(__m_VCL_OnMouseMove, value);
                __m_VCL_OnMouseMoveDispatch.AddReff(Get_Own_Handle(), "OnMouseMove", __m_VCL_OnMouseMove);
            }
            remove {
                // Removing the last handler leaves the field null, and that null chain is what
                // RemoveReff receives.
                __m_VCL_OnMouseMove = (System.Windows.Forms.MouseEventHandler)System.Delegate.Remove(__m_VCL_OnMouseMove, value);
                __m_VCL_OnMouseMoveDispatch.RemoveReff(Get_Own_Handle(), "OnMouseMove", __m_VCL_OnMouseMove);
            }
        }

        /// <summary>
        /// Same combine-then-register pattern as MouseMove, under the native name OnMouseDown. This
        /// dispatch type differs from the MouseMove one.
        /// </summary>
        private System.Windows.Forms.MouseEventHandler __m_VCL_OnMouseDown ;
        private global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_ __m_VCL_OnMouseDownDispatch ;
        [System.ComponentModel.Description("Occurs when the user presses a mouse button with the mouse pointer over a control.")]
        public event System.Windows.Forms.MouseEventHandler MouseDown
        {
            add {
                __m_VCL_OnMouseDown = (System.Windows.Forms.MouseEventHandler)System.Delegate.Combine(__m_VCL_OnMouseDown, value);
                __m_VCL_OnMouseDownDispatch.AddReff(Get_Own_Handle(), "OnMouseDown", __m_VCL_OnMouseDown);
            }
            remove {
                __m_VCL_OnMouseDown = (System.Windows.Forms.MouseEventHandler)System.Delegate.Remove(__m_VCL_OnMouseDown, value);
                __m_VCL_OnMouseDownDispatch.RemoveReff(Get_Own_Handle(), "OnMouseDown", __m_VCL_OnMouseDown);
            }
        }

        /// <summary>
        /// OnMouseUp uses the same dispatch type as OnMouseDown and the same combine-then-register
        /// order.
        /// </summary>
        private System.Windows.Forms.MouseEventHandler __m_VCL_OnMouseUp ;
        private global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_ __m_VCL_OnMouseUpDispatch ;
        [System.ComponentModel.Description("Occurs when the user releases a mouse button that was pressed with the mouse pointer over a component.")]
        public event System.Windows.Forms.MouseEventHandler MouseUp
        {
            add {
                __m_VCL_OnMouseUp = (System.Windows.Forms.MouseEventHandler)System.Delegate.Combine(__m_VCL_OnMouseUp, value);
                __m_VCL_OnMouseUpDispatch.AddReff(Get_Own_Handle(), "OnMouseUp", __m_VCL_OnMouseUp);
            }
            remove {
                __m_VCL_OnMouseUp = (System.Windows.Forms.MouseEventHandler)System.Delegate.Remove(__m_VCL_OnMouseUp, value);
                __m_VCL_OnMouseUpDispatch.RemoveReff(Get_Own_Handle(), "OnMouseUp", __m_VCL_OnMouseUp);
            }
        }

        /// <summary>
        /// Holds values set while there is no own handle. Each slot reports through IsAssigned
        /// whether it was set, so only values that were set are replayed.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public Vcl.VclTmpStorage<bool> Visible = new Vcl.VclTmpStorage<bool>();
        }

        /// <summary>
        /// When this is non-null the object is in buffered mode: Visible reads and writes go here
        /// instead of to the native object.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
        public override bool Get_Has_Storage() { return __VCL_TMP_Storage__ != null; }
        public override void VCL_PopulateStorage(bool InvalidateHandle)
        {
            // Storage that already exists is kept unchanged, so values buffered earlier are not
            // overwritten by a native snapshot.
            if(__VCL_TMP_Storage__ == null)
            {
                __T_VCL_TMP_STORAGE__ Temp = new __T_VCL_TMP_STORAGE__();
                if(Get_Own_Handle() != 0)
                {
                 // Visible is read while the field is still null, so the getter queries the native
                 // property. Temp is assigned to the field only afterwards; in the other order,
                 // this read would return the empty buffer instead.
                 Temp.Visible.Set(Visible);
                }

                __VCL_TMP_Storage__ = Temp;
            }
            base.VCL_PopulateStorage(InvalidateHandle);
        }

        public override void VCL_PopulateFromStorage()
        {
            if (Get_Own_Handle() != 0)
            {
                if(__VCL_TMP_Storage__ != null)
                {
                    __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
                    // The field is cleared before the assignment. With a handle present and no
                    // storage, the Visible setter writes to the native object instead of back into
                    // the buffer. A slot that was never assigned leaves the native value
                    // untouched.
                    __VCL_TMP_Storage__ = null;
                    if(Storage.Visible.IsAssigned())
                     Visible = Storage.Visible.Get();
                    (Storage as System.IDisposable)?.Dispose();
                }

                // Each current delegate chain, including a null one, is passed to its dispatcher
                // again under the native event name. Handlers subscribed before the handle existed
                // reach the dispatcher again here.
                __m_VCL_OnMouseMoveDispatch.CheckReff(Get_Own_Handle(), "OnMouseMove", __m_VCL_OnMouseMove);
                 __m_VCL_OnMouseDownDispatch.CheckReff(Get_Own_Handle(), "OnMouseDown", __m_VCL_OnMouseDown);
                  __m_VCL_OnMouseUpDispatch.CheckReff(Get_Own_Handle(), "OnMouseUp", __m_VCL_OnMouseUp);
            }
            base.VCL_PopulateFromStorage();

            // The dock link is pushed after the base replay, and only when both this object and
            // the dock have nonzero handles. The setter skips the push in that case, so this is
            // where such a deferred link gets applied.
            if((__VCL_m_PreviewDock != null) && (Get_VCL_Handle() != 0) && (((Vcl.VclControl)__VCL_m_PreviewDock ).Get_VCL_Handle() != 0))
              Vcl.Native.Access.VCL_SetObjectProperty(Get_VCL_Handle(), "PreviewDock", ((Vcl.VclControl)__VCL_m_PreviewDock ).Get_VCL_Handle());
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.ComponentModel.Editor(typeof(Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Description("Makes the video preview window visible.")]
        public bool Visible
        {
            // Lookup order: the buffer if present, else the native integer property, where any
            // nonzero value (2, for example) reads as true. With neither a buffer nor an own
            // handle, the default is true.
            get { return (__VCL_TMP_Storage__ != null) ? __VCL_TMP_Storage__.Visible.Get() : ((Get_Own_Handle() != 0) ? (Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Visible") != 0) : true); }
            set { 
                // With no handle and no buffer, a buffer is created so the value is kept; setting
                // false on a fresh handle-less object stores false for later replay. With a handle
                // and no buffer, false is written to the native property as 0 and true as 1.
                if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if(__VCL_TMP_Storage__ != null)
                  __VCL_TMP_Storage__.Visible.Set(value);
                else
                  Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Visible", (value) ? 1 : 0) ; 
            }
        }

        /// <summary>
        /// Managed reference to the dock. The native side learns of it only through
        /// VCL_SetObjectProperty.
        /// </summary>
        DSVideoPreviewDock __VCL_m_PreviewDock;
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ComponentConverter))]
        [System.ComponentModel.Description("Preview dock component where the video render window will be shown.")]
        public DSVideoPreviewDock PreviewDock
        {
            get{ return __VCL_m_PreviewDock; }
            set
            {
                // The old dock drops this object from its component links before the new dock adds
                // it. Assigning the same dock again skips this bookkeeping but still runs the
                // native push below.
                if(__VCL_m_PreviewDock != value)
                {
                    if(__VCL_m_PreviewDock != null)
                        ((Vcl.VclControl)__VCL_m_PreviewDock)._RemoveCompLink(this);

                    __VCL_m_PreviewDock = value;
                    
                    if(value != null)
                        ((Vcl.VclControl)value)._AddCompLink(this);

                }

                // A null dock clears the native property with 0. A non-null dock is pushed only
                // when both handles exist; otherwise VCL_PopulateFromStorage applies it later.
                if( __VCL_m_PreviewDock == null )
                    Vcl.Native.Access.VCL_SetObjectProperty( Get_VCL_Handle(), "PreviewDock", 0 );
                else
                {
                    if(Get_VCL_Handle() != 0 && ((Vcl.VclControl)__VCL_m_PreviewDock).Get_VCL_Handle() != 0)
                    {
                        Vcl.Native.Access.VCL_SetObjectProperty( Get_VCL_Handle(), "PreviewDock", ((Vcl.VclControl)__VCL_m_PreviewDock).Get_VCL_Handle() );
                    }
                }
            }
        }

        /// <summary>
        /// Discards buffered values without applying them, then lets the base discard its own.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            if( __VCL_TMP_Storage__ != null )
            {
                (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();
                __VCL_TMP_Storage__ = null;

            }
            base.VCL_DestroyIntStorge();
        }


        /// <summary>
        /// This constructor never creates a buffer. Visible writes go straight to the native object
        /// unless the own handle is 0, in which case the setter creates the buffer.
        /// </summary>
        public DSBasicVideoPreview( int handle ) : base( handle )
        {
            // The flag is set only as the last step. Any exception before that leaves it false,
            // and the finally block disposes the base.
            bool VCL_CreateSucceeded = false;
            try
            {
                __m_VCL_OnMouseMoveDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseMoveEventHandler_( this );
                this.__m_VCL_OnMouseDownDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );
                this.__m_VCL_OnMouseUpDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );
                VCL_CreateSucceeded = true;
            }
            finally
            {
                if(!VCL_CreateSucceeded)
                    base.Dispose(true);
            }
        }

		public DSBasicVideoPreview( Vcl.IVclContainer container, int handle, DSBasicVideoPreview other ) : base( container, handle, other )
		{
			bool VCL_CreateSucceeded = false;
			try
			{
		        // Buffering follows the container: when the container buffers, so does this
		        // object, and the Visible value copied below lands in the buffer.
		        if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                __m_VCL_OnMouseMoveDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseMoveEventHandler_( this );
                this.__m_VCL_OnMouseDownDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );
                this.__m_VCL_OnMouseUpDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );

            
		        if( other == null )
		        {
			        VCL_CreateSucceeded = true;
			        return;
		        }

		        // From a buffered source, Visible is copied only if its slot was assigned.
		        // Otherwise the source's Visible is read through its getter when the source
		        // reports storage or has a handle. A source with neither leaves the default.
		        if( other.__VCL_TMP_Storage__ != null )
		        {
		          if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
		   	        Visible = other.__VCL_TMP_Storage__.Visible.Get();
		        }
				else
                  if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ))
		        {
		   	       Visible = other.Visible;
		        }
		        
            // Copied through the setter, so this object is added to the dock's links and a native
            // push is attempted.
            PreviewDock = other.PreviewDock;
            
				VCL_CreateSucceeded = true;
            }
            finally
            {
                if(!VCL_CreateSucceeded)
                    base.Dispose(true);
            }
		}

		/// <summary>
		/// Creates no copy; a buffer is created only when the container buffers.
		/// </summary>
		public DSBasicVideoPreview( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool VCL_CreateSucceeded = false;
			try
			{
		        if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                __m_VCL_OnMouseMoveDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseMoveEventHandler_( this );
                this.__m_VCL_OnMouseDownDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );
                this.__m_VCL_OnMouseUpDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );
            
				VCL_CreateSucceeded = true;
            }
            finally
            {
                if(!VCL_CreateSucceeded)
                    base.Dispose(true);
            }
		}
		
		/// <summary>
		/// Same copy rules as the handle-based copy constructor, but the base is built from a
		/// property name.
		/// </summary>
		public DSBasicVideoPreview( Vcl.IVclContainer container, string property_name, DSBasicVideoPreview other ) : base( container, property_name, other )
		{
			bool VCL_CreateSucceeded = false;
			try
			{
		        if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                __m_VCL_OnMouseMoveDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseMoveEventHandler_( this );
                this.__m_VCL_OnMouseDownDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );
                this.__m_VCL_OnMouseUpDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );

            
		        if( other == null )
		        {
			        VCL_CreateSucceeded = true;
			        return;
		        }

		        if( other.__VCL_TMP_Storage__ != null )
		        {
		          if( other.__VCL_TMP_Storage__.Visible.IsAssigned() )
		   	        Visible = other.__VCL_TMP_Storage__.Visible.Get();
		        }
				else
                  if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ))
		        {
		   	       Visible = other.Visible;
		        }
		        
            PreviewDock = other.PreviewDock;
            
				VCL_CreateSucceeded = true;
            }
            finally
            {
                if(!VCL_CreateSucceeded)
                    base.Dispose(true);
            }
        }

		/// <summary>
		/// Buffers only when the container does, and copies nothing.
		/// </summary>
		public DSBasicVideoPreview( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool VCL_CreateSucceeded = false;
			try
			{
		        if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                __m_VCL_OnMouseMoveDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseMoveEventHandler_( this );
                this.__m_VCL_OnMouseDownDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );
                this.__m_VCL_OnMouseUpDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );
            
				VCL_CreateSucceeded = true;
            }
            finally
            {
                if(!VCL_CreateSucceeded)
                    base.Dispose(true);
            }
		}
		
 		/// <summary>
 		/// Takes only the container; a buffer is created when the container reports storage.
 		/// </summary>
 		public DSBasicVideoPreview( Vcl.IVclContainer container ) : base( container )
		{
			bool VCL_CreateSucceeded = false;
			try
			{
		        if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                __m_VCL_OnMouseMoveDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseMoveEventHandler_( this );
                this.__m_VCL_OnMouseDownDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );
                this.__m_VCL_OnMouseUpDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );
            
				VCL_CreateSucceeded = true;
            }
            finally
            {
                if(!VCL_CreateSucceeded)
                    base.Dispose(true);
            }
		}

 		/// <summary>
 		/// Always starts buffered, so Visible stays in memory until VCL_PopulateFromStorage replays
 		/// it.
 		/// </summary>
 		public DSBasicVideoPreview()
		{
			bool VCL_CreateSucceeded = false;
			try
			{
		        __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
                __m_VCL_OnMouseMoveDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseMoveEventHandler_( this );
                this.__m_VCL_OnMouseDownDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );
                this.__m_VCL_OnMouseUpDispatch = new global::Ixvotix.VideoLab.Native.DSPreviewProps._MouseEventHandler_( this );
            
				VCL_CreateSucceeded = true;
            }
            finally
            {
                if(!VCL_CreateSucceeded)
                    base.Dispose(true);
            }
		}


        /// <summary>
        /// The m_IsDisposed guard makes repeated disposal a no-op. Registrations are cleared once
        /// per native event name.
        /// </summary>
        private void Dispose_Objects_()
        {
            if(m_IsDisposed)
                return;

            (__VCL_TMP_Storage__ as System.IDisposable)?.Dispose();

            __m_VCL_OnMouseMoveDispatch.ClearReff(Get_Own_Handle(), "OnMouseMove");
              __m_VCL_OnMouseDownDispatch.ClearReff(Get_Own_Handle(), "OnMouseDown");
             __m_VCL_OnMouseUpDispatch.ClearReff(Get_Own_Handle(), "OnMouseUp");
        }

        /// <summary>
        /// On the managed path, cleanup runs in try and base disposal runs in finally, so the base
        /// is disposed even if ClearReff throws. The false path skips managed cleanup.
        /// </summary>
        protected override void Dispose( bool Param )
        {
            if(Param)
            {
                try
                {
                    Dispose_Objects_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
