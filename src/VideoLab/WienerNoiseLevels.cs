/*
 * Exposes the red, green, blue and alpha noise levels of a native Wiener filter object as
 * designer-editable float properties. Each property reads and writes a private shadow storage
 * while one exists, goes to the native TVLWienerNoiseLevels calls through the object's handle
 * otherwise, and gives 0 when neither exists. VCL_PopulateStorage snapshots native values into a
 * new storage, VCL_PopulateFromStorage writes assigned values back and detaches it, and
 * VCL_DestroyIntStorge drops it without writing back. Constructors create storage when the
 * container has one and copy levels from another instance, and Dispose releases the storage before
 * the base object.
 */
using Vcl;
using System;
using System.ComponentModel;
using System.Linq;
using Ixvotix.VideoLab.Native;

namespace Ixvotix.VideoLab
{
    /// <summary>
    /// The levels of Red, Green, and Blue noise to be used by the Wiener Filters.
    /// <para>Included in <see cref="VideoLabBasicVCL">VideoLabBasicVCL</see></para>
    /// </summary>
    [System.ComponentModel.Description("Red, Green, and Blue noise levels to be used by the Wiener filters."),
    System.ComponentModel.ToolboxItem(false)]
    public class WienerNoiseLevels : VclProperty
    {
        /// <summary>
        /// Populate an internal "shadow" storage of the project properties.
        /// </summary>
        /// <param name="InvalidateHandle">If True recreate all variables of the object,
        /// otherwise keep them and initialize the storage only.</param>
        public override void VCL_PopulateStorage( bool InvalidateHandle )
        {
            // Storage is created only once; calling this again while a storage exists keeps its
            // values and only passes on to the base class.
            if( __VCL_TMP_Storage__ == null )
            {
                WienerNoiseLevels.__T_VCL_TMP_STORAGE__ Storage = new __T_VCL_TMP_STORAGE__();

                // Without a handle there are no native values to read, so the new storage starts
                // with no slot set.
                if( Get_Own_Handle() != 0 )
                {
                    Storage.Red.Set( Red );
                    Storage.Green.Set( Green );
                    Storage.Blue.Set( Blue );
                    Storage.Alpha.Set( Alpha );
                }

                // The storage is assigned only after the four reads above, because each getter
                // prefers the storage; assigning it first would make those reads return storage
                // values instead of the native ones.
                __VCL_TMP_Storage__ = Storage;
            }

            // InvalidateHandle is used only by the base class here.
            base.VCL_PopulateStorage( InvalidateHandle );
        }

        /// <summary>
        /// Populate the properties of the object from the "shadow" storage,
        /// clean the storage and destroy it.
        /// </summary>
        public override void VCL_PopulateFromStorage()
        {
            // Both a handle and a storage are needed; with either missing the storage is left as
            // it is and only the base class runs.
            if( ( Get_Own_Handle() != 0 ) && ( __VCL_TMP_Storage__ != null ) )
            {
                WienerNoiseLevels.__T_VCL_TMP_STORAGE__ Storage = __VCL_TMP_Storage__;
                // Detaching the storage before the writes makes each setter below take its native
                // branch, since the handle is non-zero and the storage is now null; otherwise the
                // values would go straight back into the same storage.
                __VCL_TMP_Storage__ = null;
                // Only slots that were set are written, so native levels that were never changed
                // keep their current values.
                if( Storage.Red.IsAssigned() )
                    Red = Storage.Red.Get();

                if( Storage.Green.IsAssigned() )
                    Green = Storage.Green.Get();

                if( Storage.Blue.IsAssigned() )
                    Blue = Storage.Blue.Get();

                if( Storage.Alpha.IsAssigned() )
                    Alpha = Storage.Alpha.Get();

                ( Storage as IDisposable )?.Dispose();
            }

            base.VCL_PopulateFromStorage();
        }

        /// <summary>
        /// Reference to temporary "shadow" storage.
        /// </summary>
        private __T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__;

        /// <summary>
        /// Holds one slot per level; a slot is written with Set, read with Get and tested with
        /// IsAssigned, which lets copies and write-backs skip levels that were never set.
        /// </summary>
        private class __T_VCL_TMP_STORAGE__
        {
            public VclTmpStorage<float> Red;
            public VclTmpStorage<float> Green;
            public VclTmpStorage<float> Blue;
            public VclTmpStorage<float> Alpha;
        }

        /// <summary>
        /// Returns True if temporary "shadow" storage is assigned
        /// </summary>
        /// <returns>True if the object has an assigned temporary storage.<br />
        /// Otherwise returns false.</returns>
        public override bool Get_Has_Storage()
        {
            return __VCL_TMP_Storage__ != null;
        }

        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
        [ Description( "The Red noise level." ) ]
        [ Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor )) ]
        [ Browsable( true ) ]
        public float Red
        {
            get
            {
                // Lookup order is storage, then native handle, then 0; for example, with handle 0
                // and no storage, Red reads 0f.
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Red.Get();

                if( Get_Own_Handle() != 0 )
                    return TVLWienerNoiseLevels.GetRed( Get_Own_Handle() );

                return 0f;
            }

            set
            {
                // With no handle and no storage the value would have nowhere to go, so a storage
                // is created; on a fresh object with handle 0, setting Red to 0.5 stores 0.5, and
                // a later read of Red returns it from the storage.
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                // While a storage exists it takes every write, even when a handle is present; the
                // native object sees the value only after VCL_PopulateFromStorage.
                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Red.Set( value );

                else
                    TVLWienerNoiseLevels.SetRed( Get_Own_Handle(), value );
            }
        }

        /// <summary>
        /// Green follows the same storage, handle, then 0 rules as Red, using its own slot and
        /// native getter and setter.
        /// </summary>
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
        [ Description( "The Green noise level." ) ]
        [ Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor )) ]
        [ Browsable( true ) ]
        public float Green
        {
            get
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Green.Get();

                if( Get_Own_Handle() != 0 )
                    return TVLWienerNoiseLevels.GetGreen( Get_Own_Handle() );

                return 0f;
            }

            set
            {
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Green.Set( value );

                else
                    TVLWienerNoiseLevels.SetGreen( Get_Own_Handle(), value );
            }
        }

        /// <summary>
        /// Blue follows the same rules as Red, with its own slot and native calls.
        /// </summary>
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
        [ Description( "The Blue noise level." ) ]
        [ Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor )) ]
        [ Browsable( true ) ]
        public float Blue
        {
            get
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Blue.Get();

                if( Get_Own_Handle() != 0 )
                    return TVLWienerNoiseLevels.GetBlue( Get_Own_Handle() );

                return 0f;
            }

            set
            {
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Blue.Set( value );

                else
                    TVLWienerNoiseLevels.SetBlue( Get_Own_Handle(), value );
            }
        }

        /// <summary>
        /// Alpha follows the same rules as Red, with its own slot and native calls.
        /// </summary>
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
        [ Description( "The Alpha noise level." ) ]
        [ Editor( typeof( Ixvotix.Design.VideoLabBasic.LocalPropertyEditor ), typeof( System.Drawing.Design.UITypeEditor )) ]
        [ Browsable( true ) ]
        public float Alpha
        {
            get
            {
                if( __VCL_TMP_Storage__ != null )
                    return __VCL_TMP_Storage__.Alpha.Get();

                if( Get_Own_Handle() != 0 )
                    return TVLWienerNoiseLevels.GetAlpha( Get_Own_Handle() );

                return 0f;
            }

            set
            {
                if( ( Get_Own_Handle() == 0 ) && ( __VCL_TMP_Storage__ == null ) )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( __VCL_TMP_Storage__ != null )
                    __VCL_TMP_Storage__.Alpha.Set( value );

                else
                    TVLWienerNoiseLevels.SetAlpha( Get_Own_Handle(), value );
            }
        }

        /// <summary>
        /// Destroy internal shadow storage of the project properties.
        /// </summary>
        public override void VCL_DestroyIntStorge()
        {
            // Unlike VCL_PopulateFromStorage, any values held in the storage are discarded rather
            // than written to the native object.
            if( __VCL_TMP_Storage__ != null )
            {
                ( __VCL_TMP_Storage__ as IDisposable )?.Dispose();
                // Clearing the field makes the properties fall back to the native handle, or to 0
                // without one.
                __VCL_TMP_Storage__ = null;
            }

            base.VCL_DestroyIntStorge();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WienerNoiseLevels" /> class.
        /// </summary>
        /// <param name="handle">The handle.</param>
        public WienerNoiseLevels( int handle ) : 
                        base( handle )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WienerNoiseLevels" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="handle">The handle.</param>
        /// <param name="other">The other.</param>
        public WienerNoiseLevels( IVclContainer container, int handle, WienerNoiseLevels other ) : base(container, handle, other)
        {
            // If anything below throws, the catch disposes the base part before rethrowing, so the
            // exception reaches the caller only after that cleanup.
            try
            {
                // The storage is created before copying so that, when the container keeps one, the
                // setters below write into it instead of the native object.
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                // A null source leaves the new object with its default values.
                if( other == null )
                    return;

                // When the source holds a storage, only its assigned slots are copied, so levels
                // unset in the source stay unset in the copy.
                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.Red.IsAssigned() )
                        Red = other.__VCL_TMP_Storage__.Red.Get();

                    if( other.__VCL_TMP_Storage__.Green.IsAssigned() )
                        Green = other.__VCL_TMP_Storage__.Green.Get();

                    if( other.__VCL_TMP_Storage__.Blue.IsAssigned() )
                        Blue = other.__VCL_TMP_Storage__.Blue.Get();

                    if( other.__VCL_TMP_Storage__.Alpha.IsAssigned() )
                        Alpha = other.__VCL_TMP_Storage__.Alpha.Get();

                    return;
                }

                // A source with neither storage nor handle has only the 0 defaults to give, so
                // nothing is copied.
                if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                    return;

                // These reads go through the source's getters, which take native values from its
                // handle.
                Red = other.Red;
                Green = other.Green;
                Blue = other.Blue;
                Alpha = other.Alpha;
            }
            catch
            {
                base.Dispose( true );
                throw;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WienerNoiseLevels" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="handle">The handle.</param>
        public WienerNoiseLevels( IVclContainer container, int handle ) : base(container, handle)
        {
            try
            {
                // Storage is made only when the container keeps one; otherwise the properties work
                // straight on the native handle.
                if( ! container.Get_Has_Storage() )
                    return;

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
            catch
            {
                base.Dispose( true );
                throw;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WienerNoiseLevels" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="property_name">Name of the property.</param>
        /// <param name="other">The other.</param>
        public WienerNoiseLevels( IVclContainer container, string property_name, WienerNoiseLevels other ) : base (container, property_name, other )
        {
            try
            {
                // Same copy rules as the handle-based copy constructor: storage first when the
                // container has one, then either the source's assigned slots or its current
                // property values.
                if( container.Get_Has_Storage() )
                    __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

                if( other == null )
                    return;

                if( other.__VCL_TMP_Storage__ != null )
                {
                    if( other.__VCL_TMP_Storage__.Red.IsAssigned() )
                        Red = other.__VCL_TMP_Storage__.Red.Get();

                    if( other.__VCL_TMP_Storage__.Green.IsAssigned() )
                        Green = other.__VCL_TMP_Storage__.Green.Get();

                    if( other.__VCL_TMP_Storage__.Blue.IsAssigned() )
                        Blue = other.__VCL_TMP_Storage__.Blue.Get();

                    if( other.__VCL_TMP_Storage__.Alpha.IsAssigned() )
                        Alpha = other.__VCL_TMP_Storage__.Alpha.Get();

                    return;
                }

                if( ( ! other.Get_Has_Storage() ) && ( other.Get_Own_Handle() == 0 ) )
                    return;

                Red = other.Red;
                Green = other.Green;
                Blue = other.Blue;
                Alpha = other.Alpha;
            }
            catch
            {
                base.Dispose( true );
                throw;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WienerNoiseLevels" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="property_name">Name of the property.</param>
        public WienerNoiseLevels( IVclContainer container, string property_name ) : base(container, property_name)
        {
            try
            {
                // As in the other container constructors, storage exists only when the container
                // keeps one.
                if( ! container.Get_Has_Storage() )
                    return;

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
            catch
            {
                base.Dispose( true );
                throw;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WienerNoiseLevels" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public WienerNoiseLevels( IVclContainer container ) : base(container)
        {
            try
            {
                if( ! container.Get_Has_Storage() )
                    return;

                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
            catch
            {
                base.Dispose( true );
                throw;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WienerNoiseLevels" /> class.
        /// </summary>
        public WienerNoiseLevels()
        {
            try
            {
                // The parameterless constructor always starts with a storage, so values set before
                // any handle exists are kept there.
                __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            }
            catch
            {
                base.Dispose( true );
                throw;
            }
        }

        private void Dispose_VCL_TMP_Storage()
        {
            // Returns early on an object already disposed, so a repeated Dispose does not touch
            // the storage again.
            if( m_IsDisposed )
                return;

            if( __VCL_TMP_Storage__ != null )
                ( __VCL_TMP_Storage__ as IDisposable )?.Dispose();
        }

        /// <summary>
        /// Dispose the object.
        /// </summary>
        /// <param name="disposing">
        ///  True when call from Dispose, otherwise false.</param>
        protected  override void Dispose(bool disposing)
        {
            // Only an explicit Dispose touches the storage; the false path goes straight to the
            // base class.
            if( disposing )
            {
                try
                {
                    Dispose_VCL_TMP_Storage();
                }
                finally
                {
                    // The base object is disposed in finally so it still runs if releasing the
                    // storage throws.
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
