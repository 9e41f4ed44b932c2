/*
 * Adds an Enabled flag and a binary InternalData payload on top of the basic preview settings,
 * using the same buffering scheme. A separate private storage holds Enabled while no own handle
 * exists. VCL_PopulateStorage snapshots Enabled and VCL_PopulateFromStorage replays it before
 * handing off to the base, which handles Visible, events and the dock. Because Get_Has_Storage is
 * overridden, calls on an instance of this type report only the Enabled storage, including calls
 * made inside the base class. Each constructor runs after its base counterpart, so values copied
 * by the base are already in place.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using Vcl;

namespace Ixvotix.VideoLab
{
	[  System.ComponentModel.Description("Video Preview settings class.")  ]
	[ System.ComponentModel.ToolboxItem( false ) ]
	public class DSVideoPreview : DSBasicVideoPreview
	{
        /// <summary>
        /// Holds the Enabled slot. It is separate from the base's nested class and field of the
        /// same name, which remain private to the base.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
        	public Vcl.VclTmpStorage<bool> Enabled = new Vcl.VclTmpStorage<bool>();
        }

        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;
        public override bool Get_Has_Storage() { return __VCL_TMP_Storage__ != null; }
        public override void VCL_PopulateStorage(bool InvalidateHandle)
        {
            // Existing storage is kept, so buffered values are not overwritten by the native
            // snapshot.
            if(__VCL_TMP_Storage__ == null)
            {
                __T_VCL_TMP_STORAGE__ Temp = new __T_VCL_TMP_STORAGE__();
                if(Get_Own_Handle() != 0)
                {
                 // Read while the field is still null, so the getter queries the native property
                 // rather than the empty buffer.
                 Temp.Enabled.Set(Enabled);
        		}

                __VCL_TMP_Storage__ = Temp;
            }
            base.VCL_PopulateStorage(InvalidateHandle);
        }

        /// <summary>
        /// Enabled is applied before the base replays Visible, passes the event chains again and
        /// pushes the dock.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            if (Get_Own_Handle() != 0)
            {
                if(__VCL_TMP_Storage__ != null)
                {
                    __T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
                    // Cleared before the assignment so the Enabled setter writes to the native
                    // object instead of back into the buffer.
                    __VCL_TMP_Storage__ = null;
                    if(Storage.Enabled.IsAssigned())
                     Enabled = Storage.Enabled.Get();
                    (Storage as System.IDisposable)?.Dispose();
                }
			}
            base.VCL_PopulateFromStorage();
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.ComponentModel.Editor(typeof(Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.Description("Enables/Disables  the video preview.")]
		public bool Enabled
		{
			// Unlike Visible, the default without a buffer or handle is false. Any nonzero native
			// value reads as true.
			get { return (__VCL_TMP_Storage__ != null) ? __VCL_TMP_Storage__.Enabled.Get() : ((Get_Own_Handle() != 0) ? (Vcl.Native.Access.VCL_GetIntegerProperty(Get_VCL_Handle(), "Enabled") != 0) : false); }
            set { 
                // With no handle and no buffer, a buffer is created so the value is kept.
                // Otherwise the value goes to the buffer or to the native property as 1 or 0.
                if((Get_Own_Handle() == 0) && (__VCL_TMP_Storage__ == null))
                  __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if(__VCL_TMP_Storage__ != null)
                  __VCL_TMP_Storage__.Enabled.Set(value);
                else
                  Vcl.Native.Access.VCL_SetIntegerProperty(Get_VCL_Handle(), "Enabled", (value) ? 1 : 0) ;
                }
		}

        /// <summary>
        /// Hidden from the property grid but still serialized. The setter stores the reference and,
        /// when it is non-null, makes this object its owner. Null is stored without an owner call.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override Vcl.VclBinaryData InternalData
        {
            get { return fBinaryData ; }
            set
            {
                fBinaryData = value ;
                if( fBinaryData != null )
                    fBinaryData.SetOwner(this);
            }
        }

        /// <summary>
        /// Drops the buffered Enabled without applying it, then the base drops Visible.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            if( __VCL_TMP_Storage__ != null )
            {
                (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
                __VCL_TMP_Storage__ = null;

            }
            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Creates no buffer of its own; the base constructor sets up the dispatchers.
        /// </summary>
        public DSVideoPreview( int handle ) : base( handle )
        {
        }


		public DSVideoPreview( Vcl.IVclContainer container, int handle, DSVideoPreview other ) : base( container, handle, other )
		{
			bool VCL_CreateSucceeded = false;
			try
			{
		        // Buffers when the container does, so the Enabled value copied below lands in the
		        // buffer.
		        if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        if( other == null )
		        {
			        VCL_CreateSucceeded = true;
			        return;
		        }

		        // Same rules as Visible: a buffered source contributes only an assigned slot;
		        // otherwise the getter is used when the source has storage or a handle.
		        if( other.__VCL_TMP_Storage__ != null )
		        {
		          if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
		   	        Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
		        }
				else
                  if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ))
		        {
		   	       Enabled = other.Enabled;
		        }
		        
            // The source's InternalData object is assigned and this object becomes its owner
            // through the setter.
            InternalData = other.InternalData;
            
				VCL_CreateSucceeded = true;
            }
            finally
            {
                if(!VCL_CreateSucceeded)
                    base.Dispose(true);
            }
		}

		public DSVideoPreview( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool VCL_CreateSucceeded = false;
			try
			{
		        // When the container does not buffer, the early return still marks construction as
		        // succeeded.
		        if( ! container.Get_Has_Storage() )
		        {
			        VCL_CreateSucceeded = true;
			        return;
		        }
					
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            
				VCL_CreateSucceeded = true;
            }
            finally
            {
                if(!VCL_CreateSucceeded)
                    base.Dispose(true);
            }
		}
		
		/// <summary>
		/// Same copy rules as the handle-based copy constructor, but built from a property name.
		/// </summary>
		public DSVideoPreview( Vcl.IVclContainer container, string property_name, DSVideoPreview other ) : base( container, property_name, other )
		{
			bool VCL_CreateSucceeded = false;
			try
			{
		        if( container.Get_Has_Storage() )
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

		        if( other == null )
		        {
			        VCL_CreateSucceeded = true;
			        return;
		        }

		        if( other.__VCL_TMP_Storage__ != null )
		        {
		          if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
		   	        Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
		        }
				else
                  if( other.Get_Has_Storage() || ( other.Get_Own_Handle() != 0 ))
		        {
		   	       Enabled = other.Enabled;
		        }
		        
            InternalData = other.InternalData;
            
				VCL_CreateSucceeded = true;
            }
            finally
            {
                if(!VCL_CreateSucceeded)
                    base.Dispose(true);
            }
        }

		public DSVideoPreview( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool VCL_CreateSucceeded = false;
			try
			{
		        // Builds by property name and creates a buffer only when the container buffers.
		        if( ! container.Get_Has_Storage() )
		        {
			        VCL_CreateSucceeded = true;
			        return;
		        }
					
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            
				VCL_CreateSucceeded = true;
            }
            finally
            {
                if(!VCL_CreateSucceeded)
                    base.Dispose(true);
            }
		}
		
 		public DSVideoPreview( Vcl.IVclContainer container ) : base( container )
		{
			bool VCL_CreateSucceeded = false;
			try
			{
		        // Takes only the container; Enabled buffering follows its storage state.
		        if( ! container.Get_Has_Storage() )
		        {
			        VCL_CreateSucceeded = true;
			        return;
		        }
					
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
				VCL_CreateSucceeded = true;
            }
            finally
            {
                if(!VCL_CreateSucceeded)
                    base.Dispose(true);
            }
		}

 		public DSVideoPreview()
		{
			bool VCL_CreateSucceeded = false;
			try
			{
                // Always starts buffered, as the base default constructor does.
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();			

				VCL_CreateSucceeded = true;
            }
            finally
            {
                if(!VCL_CreateSucceeded)
                    base.Dispose(true);
            }
		}


        private void Dispose_Objects_() 
        {
            // The m_IsDisposed guard makes repeated disposal a no-op. The base handles its own
            // storage and event registrations.
            if(m_IsDisposed)
                return;

            (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
        }

        /// <summary>
        /// Cleanup runs in try and base disposal in finally, so the base chain always runs on the
        /// managed path.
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
