/*
 * An integer X/Y pair property, CX and CY, whose values live either in a temporary storage object
 * or in a native property reached through the handle. While storage exists, reads and writes go to
 * it. Without storage, writes go to the native side, and reads return the native value, or 0 when
 * there is no handle. VCL_PopulateStorage snapshots the native values into new storage, and
 * VCL_PopulateFromStorage pushes the assigned stored values back once a handle exists.
 * Constructors create storage when the container has storage, and the copy constructors take over
 * the other instance's assigned values.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Ixvotix
{
namespace VideoLab
{
/* _CODE_TOP_START_ */
    [Description( "X, Y offsets property class." )]
    public class Offset : Vcl.VclProperty
    {
        /// <summary>
        /// Null means values live natively, and non-null means they are buffered here;
        /// Get_Has_Storage reports which case holds.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;

        public override bool Get_Has_Storage()
        {
            return ( __VCL_TMP_Storage__ != null );
        }

        /// <summary>
        /// Runs only when no storage exists yet. The native values are read before the field is
        /// set, so the CX and CY getters still go to the handle. Without a handle, both slots stay
        /// unassigned.
        /// </summary>
        override public void VCL_PopulateStorage( bool InvalidateHandle )
        {
            if( __VCL_TMP_Storage__ == null )
            {
                __T_VCL_TMP_STORAGE__ tmp_Value = new __T_VCL_TMP_STORAGE__();
				if( Get_Own_Handle() != 0 )
				{

                    tmp_Value.CX.Set( this.CX );
                    tmp_Value.CY.Set( this.CY );
				}				
                __VCL_TMP_Storage__ = tmp_Value;
            }

            base.VCL_PopulateStorage( InvalidateHandle );
        }

        override public void VCL_PopulateFromStorage()
        {
			// Without a handle nothing is applied and the storage is kept, so buffered values wait
			// for a later call.
			if( Get_Own_Handle() != 0 )
			{
                __T_VCL_TMP_STORAGE__ tmp_Value = __VCL_TMP_Storage__;
                if( tmp_Value != null )
                {
                    // The field is cleared before assigning because the setters write to storage
                    // whenever it is present; clearing it first sends the values to the native
                    // property.
                    __VCL_TMP_Storage__ = null;

                    // Only assigned slots are applied, so a slot that was never set leaves the
                    // native value as it is.
                    if( tmp_Value.CX.IsAssigned()) this.CX = tmp_Value.CX.Get();
                    if( tmp_Value.CY.IsAssigned()) this.CY = tmp_Value.CY.Get();

                    (tmp_Value as IDisposable)?.Dispose();
                }
            }

            base.VCL_PopulateFromStorage();
        }


        private class __T_VCL_TMP_STORAGE__
        {
            /// <summary>
            /// Each slot records whether it was assigned, which lets later steps skip values that
            /// were never set.
            /// </summary>
            public Vcl.VclTmpStorage<int> CX = new Vcl.VclTmpStorage<int>();
            public Vcl.VclTmpStorage<int> CY = new Vcl.VclTmpStorage<int>();
        }

        [Description( "X offset." ), Browsable( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ), Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( UITypeEditor ) )]
        public int CX
        {
            // Lookup order is buffered storage first, then the native property when a handle
            // exists, otherwise 0.
            get
            {
                __T_VCL_TMP_STORAGE__ tmp_Storage = __VCL_TMP_Storage__;
                if( tmp_Storage != null )
                    return tmp_Storage.CX.Get();

                if( Get_Own_Handle() != 0 )
                    return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "CX" );

                return 0;
            }

			set
			{
				// With neither a handle nor storage, a storage object is created, so a value set
				// before a handle exists is buffered rather than written natively.
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
                __T_VCL_TMP_STORAGE__ tmp_Storage = __VCL_TMP_Storage__;
                if( tmp_Storage != null )
                    tmp_Storage.CX.Set( value );
                else
				    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "CX", value );

			}
        }
        
        [Description( "Y offset." ), Browsable( true ), DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ), Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( UITypeEditor ) )]
        public int CY
        {
            // Same lookup as CX, using the CY slot and the native name "CY".
            get
            {
                __T_VCL_TMP_STORAGE__ tmp_Storage = __VCL_TMP_Storage__;
                if( tmp_Storage != null )
                    return tmp_Storage.CY.Get();

                if( Get_Own_Handle() != 0 )
                    return Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "CY" );

                return 0;
            }

			set
			{
				if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ))
					__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
					
                __T_VCL_TMP_STORAGE__ tmp_Storage = __VCL_TMP_Storage__;
                if( tmp_Storage != null )
                    tmp_Storage.CY.Set( value );
                else
				    Vcl.Native.Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "CY", value );

			}
        }
        
        /// <summary>
        /// Creates no storage; access goes through the handle, or is buffered by the setters when
        /// there is no own handle.
        /// </summary>
        public Offset( int handle ) : base( handle )
        {
        }

		public Offset( Vcl.IVclContainer container, int handle, Ixvotix.VideoLab.Offset other ) : base( container, handle, other )
		{
			bool ReferenceCanceled = false;
			try
			{
                // Storage is created first, so when the container buffers, the values copied below
                // land in this object's buffer.
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( other == null )
                {
                    ReferenceCanceled = true;
                    return;
                }
                
                __T_VCL_TMP_STORAGE__ otherTmpStorage = other.__VCL_TMP_Storage__;
                // When the source buffers, only its assigned slots are copied. For example, if the
                // source has CX=5 assigned and CY unassigned, this.CX becomes 5 and CY keeps its
                // current value.
                if( otherTmpStorage != null )
                {
                    if( otherTmpStorage.CX.IsAssigned()) this.CX = other.__VCL_TMP_Storage__.CX.Get();
                    if( !otherTmpStorage.CY.IsAssigned())
                    {
                        ReferenceCanceled = true;
                        return;
                    }

                    this.CY = other.__VCL_TMP_Storage__.CY.Get();
                    ReferenceCanceled = true;
                    return;
                }
                // Without a source buffer, values are read through the source's getters only if it
                // has storage or a handle; otherwise those getters would simply return 0.
                if(( other.Get_Has_Storage()) || ( other.Get_Own_Handle() != 0 ))
                {
                    this.CX = other.CX;
                    this.CY = other.CY;
                }

                ReferenceCanceled = true;
			}
			finally
			{
				// The flag is still false here only if an exception escaped, in which case the
				// base is disposed.
				if( !ReferenceCanceled )
					base.Dispose( true );
			}
		}
		
		/// <summary>
		/// Storage is created only when the container itself buffers.
		/// </summary>
		public Offset( Vcl.IVclContainer container, int handle ) : base( container, handle )
		{
			bool ReferenceCanceled = false;
			try
			{
                if( !container.Get_Has_Storage() )
                {
                    ReferenceCanceled = true;
                    return;
                }

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                ReferenceCanceled = true;
			}
			finally
			{
				if( !ReferenceCanceled )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// Applies the same copy rules as the handle-based copy constructor, with the property
		/// identified by name.
		/// </summary>
		public Offset( Vcl.IVclContainer container, string property_name, Ixvotix.VideoLab.Offset other ) : base( container, property_name, other )
		{
			bool ReferenceCanceled = false;
			try
			{
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( other == null )
                {
                    ReferenceCanceled = true;
                    return;
                }
                
                __T_VCL_TMP_STORAGE__ otherTmpStorage = other.__VCL_TMP_Storage__;
                if( otherTmpStorage != null )
                {
                    if( otherTmpStorage.CX.IsAssigned()) this.CX = other.__VCL_TMP_Storage__.CX.Get();
                    if( !otherTmpStorage.CY.IsAssigned())
                    {
                        ReferenceCanceled = true;
                        return;
                    }

                    this.CY = other.__VCL_TMP_Storage__.CY.Get();
                    ReferenceCanceled = true;
                    return;
                }
                if(( other.Get_Has_Storage()) || ( other.Get_Own_Handle() != 0 ))
                {
                    this.CX = other.CX;
                    this.CY = other.CY;
                }

                ReferenceCanceled = true;
			}
			finally
			{
				if( !ReferenceCanceled )
					base.Dispose( true );
			}
		}

		public Offset( Vcl.IVclContainer container, string property_name ) : base( container, property_name )
		{
			bool ReferenceCanceled = false;
			try
			{
                if( !container.Get_Has_Storage() )
                {
                    ReferenceCanceled = true;
                    return;
                }

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                ReferenceCanceled = true;
			}
			finally
			{
				if( !ReferenceCanceled )
					base.Dispose( true );
			}
		}

		public Offset( Vcl.IVclContainer container ) : base( container )
		{
			bool ReferenceCanceled = false;
			try
			{
                if( !container.Get_Has_Storage() )
                {
                    ReferenceCanceled = true;
                    return;
                }

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                ReferenceCanceled = true;
			}
			finally
			{
				if( !ReferenceCanceled )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// With no container, storage is always created, so values stay buffered until they are
		/// populated.
		/// </summary>
		public Offset() : base()
		{
			bool ReferenceCanceled = false;
			try
			{
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                ReferenceCanceled = true;
			}
			finally
			{
				if( !ReferenceCanceled )
					base.Dispose( true );
			}
		}

        private void CleanUp()
        {
            (__VCL_TMP_Storage__ as IDisposable)?.Dispose();
        }



        /// <summary>
        /// Releases the storage object on the disposing path only; the finalizer path goes straight
        /// to the base.
        /// </summary>
        protected override void Dispose( bool Disposing )
        {
			if( Disposing )
			{
				try
				{
                    CleanUp();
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
/* _CODE_TOP_END_ */
}
}
