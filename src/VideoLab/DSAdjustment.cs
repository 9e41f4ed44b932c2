/*
 * Groups the image-adjustment settings of a video object: ten child adjustment properties (integer
 * or boolean), an Enabled flag and an Available query, all exposed to the designer. Enabled is
 * read and written through the native integer property "Enabled" when this instance has its own
 * handle; otherwise it is buffered in a private temporary storage object. VCL_PopulateStorage
 * moves the live value into that storage, VCL_PopulateFromStorage writes it back once a handle
 * exists, and VCL_DestroyIntStorge drops it without applying it. Every constructor builds all ten
 * children, and the constructors that take another instance also carry over its Enabled value.
 */
using System;
using Vcl;
using Vcl.Native;
using Ixvotix.VideoLab.Native;
using Ixvotix.Design.VideoLabBasic;
using System.ComponentModel;

namespace Ixvotix.VideoLab
{
/// <summary>
/// Hidden from the toolbox; instances live as nested properties of a container and hold child
/// adjustment properties that are created with this instance as their owner.
/// </summary>
[ToolboxItem( false )]
[Description("Image adjustment property class.")]
public class DSAdjustment : VclProperty
{
	/// <summary>
	/// Buffer for the Enabled value while no native handle is available; IsAssigned distinguishes a
	/// value that was set from one that was never written.
	/// </summary>
	class __T_VCL_TMP_STORAGE__
	{
		public VclTmpStorage<bool> Enabled;
	}

	/// <summary>
	/// Non-null means Enabled is buffered here rather than read from or written to the native
	/// object; Get_Has_Storage reports exactly this state.
	/// </summary>
	__T_VCL_TMP_STORAGE__ __VCL_TMP_Storage__ = null;
	public override bool Get_Has_Storage()
	{
		return __VCL_TMP_Storage__ != null;
	}

    /// <summary>
    /// Creates the storage only once, so repeated calls keep whatever was already buffered, and
    /// always forwards to the base afterwards.
    /// </summary>
    public override void VCL_PopulateStorage(bool InvalidateHandle)
	{
		if( __VCL_TMP_Storage__ == null )
		{
			__T_VCL_TMP_STORAGE__ storage = new __T_VCL_TMP_STORAGE__();
			// The live value is captured only when a handle exists; without one the new storage
			// starts with Enabled unassigned.
			if( Get_Own_Handle() != 0 )
			{
				storage.Enabled.Set( Enabled );
			}

			// Assigned after the snapshot is taken, because while storage is non-null the Enabled
			// getter would read the still-empty buffer instead of the native object.
			__VCL_TMP_Storage__ = storage;
		}

		base.VCL_PopulateStorage( InvalidateHandle );
	}

	/// <summary>
	/// Applies buffered values to the native object; nothing happens here until this instance has
	/// its own handle, so the storage survives earlier calls.
	/// </summary>
	public override void VCL_PopulateFromStorage()
	{
		if( Get_Own_Handle() != 0 )
		{
			if( __VCL_TMP_Storage__ != null )
			{
				__T_VCL_TMP_STORAGE__ storage = __VCL_TMP_Storage__;
				// Clearing the field before assigning Enabled makes the setter take its native
				// branch and call VCL_SetIntegerProperty, instead of writing the value back into
				// the storage being emptied.
				__VCL_TMP_Storage__ = null;

				// Only a value that was actually set is applied, so an untouched flag leaves the
				// native setting as it is.
				if( storage.Enabled.IsAssigned() )
					Enabled = storage.Enabled.Get();

				// Disposes the detached storage if it implements IDisposable; when the cast yields
				// null the using block does nothing.
				using( storage as IDisposable )
				{
				}
			}
		}

		base.VCL_PopulateFromStorage();
	}

    /// <summary>
    /// Per its Description, the brightness range runs from -10,000 to 10,000.
    /// </summary>
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Specifies the brightness, also called the black level (-10,000 to 10,000).")]
	[Editor( typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
    public DSIntegerAdjustmentProperty Brightness
    {
        get { return __m_VCL_Brightness; }
        set 
		{
			// The old child is detached before its replacement is built; the new property is
			// constructed from the assigned value with this instance as owner and the same name,
			// so the native name stays "Brightness".
			Remove_VCL_Child( __m_VCL_Brightness );
			__m_VCL_Brightness = new DSIntegerAdjustmentProperty( this, "Brightness", value );
		}
    }
    private DSIntegerAdjustmentProperty __m_VCL_Brightness;

    /// <summary>
    /// Per its Description the value is gain * 100, so a gain of 1.5 is entered as 150.
    /// </summary>
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Specifies the contrast, expressed as gain factor * 100 (0 to 10,000 ).")]
	[Editor( typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
    public DSIntegerAdjustmentProperty Contrast
    {
        get { return __m_VCL_Contrast; }
        set 
		{ 
			Remove_VCL_Child( __m_VCL_Contrast );
			__m_VCL_Contrast = new DSIntegerAdjustmentProperty( this, "Contrast", value );
		}
    }
    private DSIntegerAdjustmentProperty __m_VCL_Contrast;

    /// <summary>
    /// Per its Description the value is degrees * 100, so 45 degrees is 4500 and the full range is
    /// -18000 to 18000.
    /// </summary>
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Specifies the hue, in degrees * 100 (-180 to +180 degrees).")]
	[Editor( typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
    public DSIntegerAdjustmentProperty Hue
    {
        get { return __m_VCL_Hue; }
        set 
		{ 
			Remove_VCL_Child( __m_VCL_Hue );
			__m_VCL_Hue = new DSIntegerAdjustmentProperty( this, "Hue", value );
		}
    }
    private DSIntegerAdjustmentProperty __m_VCL_Hue;

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Specifies the saturation (0 to 10,000).")]
	[Editor( typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
    public DSIntegerAdjustmentProperty Saturation
    {
        get { return __m_VCL_Saturation; }
        set 
		{ 
			Remove_VCL_Child( __m_VCL_Saturation );
			__m_VCL_Saturation = new DSIntegerAdjustmentProperty( this, "Saturation", value );
		}
    }
    private DSIntegerAdjustmentProperty __m_VCL_Saturation;

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Specifies the sharpness (0 to 100).")]
	[Editor( typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
    public DSIntegerAdjustmentProperty Sharpness
    {
        get { return __m_VCL_Sharpness; }
        set 
		{ 
			Remove_VCL_Child( __m_VCL_Sharpness );
			__m_VCL_Sharpness = new DSIntegerAdjustmentProperty( this, "Sharpness", value );
		}
    }
    private DSIntegerAdjustmentProperty __m_VCL_Sharpness;

    /// <summary>
    /// Per its Description the value is gamma * 100, so a gamma of 2.2 is entered as 220.
    /// </summary>
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Specifies the gamma, as gamma * 100( 1 to 500 ).")]
	[Editor( typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
    public DSIntegerAdjustmentProperty Gamma
    {
        get { return __m_VCL_Gamma; }
        set 
		{ 
			Remove_VCL_Child( __m_VCL_Gamma );
			__m_VCL_Gamma = new DSIntegerAdjustmentProperty( this, "Gamma", value );
		}
    }
    private DSIntegerAdjustmentProperty __m_VCL_Gamma;

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Specifies the color enable setting.")]
	[Editor( typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
    public DSBooleanAdjustmentProperty ColorEnable
    {
        get { return __m_VCL_ColorEnable; }
        set 
		{ 
			Remove_VCL_Child( __m_VCL_ColorEnable );
			__m_VCL_ColorEnable = new DSBooleanAdjustmentProperty( this, "ColorEnable", value );
		}
    }
    private DSBooleanAdjustmentProperty __m_VCL_ColorEnable;

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Specifies the white balance, as a color temperature in degrees Kelvin")]
	[Editor( typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
    public DSIntegerAdjustmentProperty WhiteBalance
    {
        get { return __m_VCL_WhiteBalance; }
        set 
		{ 
			Remove_VCL_Child( __m_VCL_WhiteBalance );
			__m_VCL_WhiteBalance = new DSIntegerAdjustmentProperty( this, "WhiteBalance", value );
		}
    }
    private DSIntegerAdjustmentProperty __m_VCL_WhiteBalance;

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Specifies the backlight compensation setting.")]
	[Editor( typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
    public DSBooleanAdjustmentProperty BacklightCompensation
    {
        get { return __m_VCL_BacklightCompensation; }
        set 
		{ 
			Remove_VCL_Child( __m_VCL_BacklightCompensation );
			__m_VCL_BacklightCompensation = new DSBooleanAdjustmentProperty( this, "BacklightCompensation", value );
		}
    }
    private DSBooleanAdjustmentProperty __m_VCL_BacklightCompensation;

    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Description("Specifies the gain adjustment.")]
	[Editor( typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
    public DSIntegerAdjustmentProperty Gain
    {
        get { return __m_VCL_Gain; }
        set 
		{ 
			Remove_VCL_Child( __m_VCL_Gain );
			__m_VCL_Gain = new DSIntegerAdjustmentProperty( this, "Gain", value );
		}
    }
    private DSIntegerAdjustmentProperty __m_VCL_Gain;

    /// <summary>
    /// Backed either by the temporary storage or by the native integer property "Enabled",
    /// depending on which of the two is present.
    /// </summary>
    [Browsable(true)]
    [Description("Enables/Disables the Adjustment properties.")]
    [DefaultValue(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	[Editor( typeof(LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor) )]
    public bool Enabled
    {
        get 
		{
			// Buffered storage takes priority over the handle, so a value set before
			// VCL_PopulateFromStorage runs is what callers read back.
			if( __VCL_TMP_Storage__ != null )
				return __VCL_TMP_Storage__.Enabled.Get();
			
			// Any non-zero native integer reads as true.
			if( Get_Own_Handle() != 0 )
				return Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Enabled" ) != 0;
				
			// With neither storage nor handle there is nothing to read, and the result matches the
			// DefaultValue(false) attribute.
			return false;
		}
        set 
		{ 
			// Without a handle the value would have nowhere to go, so storage is created on demand
			// to buffer it.
			if( Get_Own_Handle() == 0 && __VCL_TMP_Storage__ == null )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

			// When writing to the native object, true is sent as 1 and false as 0.
			if( __VCL_TMP_Storage__ != null )
				__VCL_TMP_Storage__.Enabled.Set( value );
			else
				Access.VCL_SetIntegerProperty( Get_VCL_Handle(), "Enabled", value ? 1 : 0 );
		}
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Description("Indicates if the Adjustment is available.")]
    public bool Available
    {
        // Passes this instance's own handle straight to the native query, with no storage
        // fallback, so the answer depends on whatever that handle is.
        get { return TVLDSAdjustment.GetAvailable( Get_Own_Handle() ); }
    }

	/// <summary>
	/// Discards buffered state without applying it, first here and then in each child, before
	/// handing over to the base.
	/// </summary>
	public override void VCL_DestroyIntStorge()
	{
		// The storage is dropped, not written back, so any buffered Enabled value is lost.
		if( __VCL_TMP_Storage__ != null )
		{
			using( __VCL_TMP_Storage__ as IDisposable )
			{
			}

			__VCL_TMP_Storage__ = null;
		}

		// Each of the ten children drops its own buffered state as well.
		__m_VCL_Brightness.VCL_DestroyIntStorge();
		__m_VCL_Contrast.VCL_DestroyIntStorge();
		__m_VCL_Hue.VCL_DestroyIntStorge();
		__m_VCL_Saturation.VCL_DestroyIntStorge();
		__m_VCL_Sharpness.VCL_DestroyIntStorge();
		__m_VCL_Gamma.VCL_DestroyIntStorge();
		__m_VCL_ColorEnable.VCL_DestroyIntStorge();
		__m_VCL_WhiteBalance.VCL_DestroyIntStorge();
		__m_VCL_BacklightCompensation.VCL_DestroyIntStorge();
		__m_VCL_Gain.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
	}


    /// <summary>
    /// Wraps an existing handle; no storage is created, so Enabled goes straight to the native
    /// object from the start.
    /// </summary>
    public DSAdjustment( int handle ) : base( handle )
    {
        // If building any child throws, the base disposal runs before the exception is rethrown,
        // so a half-built instance still has its base cleaned up.
        try
        {
            __m_VCL_Brightness = new DSIntegerAdjustmentProperty( this, "Brightness" );
            __m_VCL_Contrast = new DSIntegerAdjustmentProperty( this, "Contrast" );
            __m_VCL_Hue = new DSIntegerAdjustmentProperty( this, "Hue" );
            __m_VCL_Saturation = new DSIntegerAdjustmentProperty( this, "Saturation" );
            __m_VCL_Sharpness = new DSIntegerAdjustmentProperty( this, "Sharpness" );
            __m_VCL_Gamma = new DSIntegerAdjustmentProperty( this, "Gamma" );
            __m_VCL_ColorEnable = new DSBooleanAdjustmentProperty( this, "ColorEnable" );
            __m_VCL_WhiteBalance = new DSIntegerAdjustmentProperty( this, "WhiteBalance" );
            __m_VCL_BacklightCompensation = new DSBooleanAdjustmentProperty( this, "BacklightCompensation" );
            __m_VCL_Gain = new DSIntegerAdjustmentProperty( this, "Gain" );
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    /// <summary>
    /// Builds a new instance on a container and handle, seeding each child and the Enabled flag
    /// from other when it is given.
    /// </summary>
    public DSAdjustment( IVclContainer container, int handle, DSAdjustment other ) : base( container, handle, other )
    {
        try
        {
			// Storage is created only when the container itself is buffering, so this object's
			// Enabled follows the container's mode.
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
            // other?. passes null for each child when other is null, so the children start without
            // a source value.
            __m_VCL_Brightness = new DSIntegerAdjustmentProperty( this, "Brightness", other?.Brightness );
            __m_VCL_Contrast = new DSIntegerAdjustmentProperty( this, "Contrast", other?.Contrast );
            __m_VCL_Hue = new DSIntegerAdjustmentProperty( this, "Hue", other?.Hue );
            __m_VCL_Saturation = new DSIntegerAdjustmentProperty( this, "Saturation", other?.Saturation );
            __m_VCL_Sharpness = new DSIntegerAdjustmentProperty( this, "Sharpness", other?.Sharpness );
            __m_VCL_Gamma = new DSIntegerAdjustmentProperty( this, "Gamma", other?.Gamma );
            __m_VCL_ColorEnable = new DSBooleanAdjustmentProperty( this, "ColorEnable", other?.ColorEnable );
            __m_VCL_WhiteBalance = new DSIntegerAdjustmentProperty( this, "WhiteBalance", other?.WhiteBalance );
            __m_VCL_BacklightCompensation = new DSBooleanAdjustmentProperty( this, "BacklightCompensation", other?.BacklightCompensation );
            __m_VCL_Gain = new DSIntegerAdjustmentProperty( this, "Gain", other?.Gain );
            // Nothing more to copy when no source instance is given.
            if( other == null )
                return;
			// A buffered source value is copied only if it was assigned; otherwise the source's
			// Enabled is read live, but only when the source has storage or a handle, so an
			// unreadable source leaves this value alone.
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
			}
			else if( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
				Enabled = other.Enabled;
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    /// <summary>
    /// Same as the handle-based construction above, but without a source instance, so all children
    /// start fresh.
    /// </summary>
    public DSAdjustment( IVclContainer container, int handle ) : base( container, handle )
    {
        try
        {
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
            __m_VCL_Brightness = new DSIntegerAdjustmentProperty( this, "Brightness" );
            __m_VCL_Contrast = new DSIntegerAdjustmentProperty( this, "Contrast" );
            __m_VCL_Hue = new DSIntegerAdjustmentProperty( this, "Hue" );
            __m_VCL_Saturation = new DSIntegerAdjustmentProperty( this, "Saturation" );
            __m_VCL_Sharpness = new DSIntegerAdjustmentProperty( this, "Sharpness" );
            __m_VCL_Gamma = new DSIntegerAdjustmentProperty( this, "Gamma" );
            __m_VCL_ColorEnable = new DSBooleanAdjustmentProperty( this, "ColorEnable" );
            __m_VCL_WhiteBalance = new DSIntegerAdjustmentProperty( this, "WhiteBalance" );
            __m_VCL_BacklightCompensation = new DSBooleanAdjustmentProperty( this, "BacklightCompensation" );
            __m_VCL_Gain = new DSIntegerAdjustmentProperty( this, "Gain" );
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    /// <summary>
    /// Attaches to the container under property_name and copies from other by the same rules as the
    /// handle-based copy constructor.
    /// </summary>
    public DSAdjustment( IVclContainer container, string property_name, DSAdjustment other ) : base( container, property_name, other )
    {
        try
        {
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
            __m_VCL_Brightness = new DSIntegerAdjustmentProperty( this, "Brightness", other?.Brightness );
            __m_VCL_Contrast = new DSIntegerAdjustmentProperty( this, "Contrast", other?.Contrast );
            __m_VCL_Hue = new DSIntegerAdjustmentProperty( this, "Hue", other?.Hue );
            __m_VCL_Saturation = new DSIntegerAdjustmentProperty( this, "Saturation", other?.Saturation );
            __m_VCL_Sharpness = new DSIntegerAdjustmentProperty( this, "Sharpness", other?.Sharpness );
            __m_VCL_Gamma = new DSIntegerAdjustmentProperty( this, "Gamma", other?.Gamma );
            __m_VCL_ColorEnable = new DSBooleanAdjustmentProperty( this, "ColorEnable", other?.ColorEnable );
            __m_VCL_WhiteBalance = new DSIntegerAdjustmentProperty( this, "WhiteBalance", other?.WhiteBalance );
            __m_VCL_BacklightCompensation = new DSBooleanAdjustmentProperty( this, "BacklightCompensation", other?.BacklightCompensation );
            __m_VCL_Gain = new DSIntegerAdjustmentProperty( this, "Gain", other?.Gain );
            if( other == null )
                return;
			if( other.__VCL_TMP_Storage__ != null )
			{
				if( other.__VCL_TMP_Storage__.Enabled.IsAssigned() )
					Enabled = other.__VCL_TMP_Storage__.Enabled.Get();
			}
			else if( other.Get_Has_Storage() || other.Get_Own_Handle() != 0 )
				Enabled = other.Enabled;
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    /// <summary>
    /// Attaches to the container under property_name with fresh children and no values copied.
    /// </summary>
    public DSAdjustment( IVclContainer container, string property_name ) : base( container, property_name )
    {
        try
        {
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
            __m_VCL_Brightness = new DSIntegerAdjustmentProperty( this, "Brightness" );
            __m_VCL_Contrast = new DSIntegerAdjustmentProperty( this, "Contrast" );
            __m_VCL_Hue = new DSIntegerAdjustmentProperty( this, "Hue" );
            __m_VCL_Saturation = new DSIntegerAdjustmentProperty( this, "Saturation" );
            __m_VCL_Sharpness = new DSIntegerAdjustmentProperty( this, "Sharpness" );
            __m_VCL_Gamma = new DSIntegerAdjustmentProperty( this, "Gamma" );
            __m_VCL_ColorEnable = new DSBooleanAdjustmentProperty( this, "ColorEnable" );
            __m_VCL_WhiteBalance = new DSIntegerAdjustmentProperty( this, "WhiteBalance" );
            __m_VCL_BacklightCompensation = new DSBooleanAdjustmentProperty( this, "BacklightCompensation" );
            __m_VCL_Gain = new DSIntegerAdjustmentProperty( this, "Gain" );
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    /// <summary>
    /// Attaches to the container with fresh children; storage still follows the container's
    /// Get_Has_Storage.
    /// </summary>
    public DSAdjustment( IVclContainer container ) : base( container )
    {
        try
        {
			if( container.Get_Has_Storage() )
				__VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();
			
            __m_VCL_Brightness = new DSIntegerAdjustmentProperty( this, "Brightness" );
            __m_VCL_Contrast = new DSIntegerAdjustmentProperty( this, "Contrast" );
            __m_VCL_Hue = new DSIntegerAdjustmentProperty( this, "Hue" );
            __m_VCL_Saturation = new DSIntegerAdjustmentProperty( this, "Saturation" );
            __m_VCL_Sharpness = new DSIntegerAdjustmentProperty( this, "Sharpness" );
            __m_VCL_Gamma = new DSIntegerAdjustmentProperty( this, "Gamma" );
            __m_VCL_ColorEnable = new DSBooleanAdjustmentProperty( this, "ColorEnable" );
            __m_VCL_WhiteBalance = new DSIntegerAdjustmentProperty( this, "WhiteBalance" );
            __m_VCL_BacklightCompensation = new DSBooleanAdjustmentProperty( this, "BacklightCompensation" );
            __m_VCL_Gain = new DSIntegerAdjustmentProperty( this, "Gain" );
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

    /// <summary>
    /// Parameterless construction, usable by the designer, in which Enabled is always buffered from
    /// the start.
    /// </summary>
    public DSAdjustment()
    {
        try
        {
            // Created unconditionally, so Enabled writes land here until VCL_PopulateFromStorage
            // moves them to a handle.
            __VCL_TMP_Storage__ = new __T_VCL_TMP_STORAGE__();

            __m_VCL_Brightness = new DSIntegerAdjustmentProperty( this, "Brightness" );
            __m_VCL_Contrast = new DSIntegerAdjustmentProperty( this, "Contrast" );
            __m_VCL_Hue = new DSIntegerAdjustmentProperty( this, "Hue" );
            __m_VCL_Saturation = new DSIntegerAdjustmentProperty( this, "Saturation" );
            __m_VCL_Sharpness = new DSIntegerAdjustmentProperty( this, "Sharpness" );
            __m_VCL_Gamma = new DSIntegerAdjustmentProperty( this, "Gamma" );
            __m_VCL_ColorEnable = new DSBooleanAdjustmentProperty( this, "ColorEnable" );
            __m_VCL_WhiteBalance = new DSIntegerAdjustmentProperty( this, "WhiteBalance" );
            __m_VCL_BacklightCompensation = new DSBooleanAdjustmentProperty( this, "BacklightCompensation" );
            __m_VCL_Gain = new DSIntegerAdjustmentProperty( this, "Gain" );
        }
        catch
        {
            base.Dispose( true );
            throw;
        }
    }

        
    /// <summary>
    /// The managed cleanup runs once, guarded by m_IsDisposed; the base Dispose runs in either
    /// case.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing )
            try
            {
				if( !m_IsDisposed )
				{
					// The using blocks below dispose each object at the end of an empty body; the
					// storage is disposed only if it implements IDisposable.
					if( __VCL_TMP_Storage__ != null )
					{
						using( __VCL_TMP_Storage__ as IDisposable )
						{
						}
					}

					// Each of the ten children is disposed in turn; a null child is skipped by
					// using.
					using( __m_VCL_Brightness )
					{
					}

					using( __m_VCL_Contrast )
					{
					}

					using( __m_VCL_Hue )
					{
					}

					using( __m_VCL_Saturation )
					{
					}

					using( __m_VCL_Sharpness )
					{
					}

					using( __m_VCL_Gamma )
					{
					}

					using( __m_VCL_ColorEnable )
					{
					}

					using( __m_VCL_WhiteBalance )
					{
					}

					using( __m_VCL_BacklightCompensation )
					{
					}

					using( __m_VCL_Gain )
					{
					}
				}
            }
            finally
            {
                // Placed in finally so the base still releases its resources if disposing a child
                // throws.
                base.Dispose( disposing );
            }
        else
            base.Dispose( false );
    }


}

}
