/*
 * Adds a WorkArea rectangle region child on top of CommonFilter's pins and Enabled handling.
 * Assigning WorkArea or running _VCL_InitializeDefaults removes the current region child and
 * creates a new OptionalRectRegion owned by this component. VCL_DestroyIntStorge and Dispose
 * handle that region before the CommonFilter versions run.
 */
using System;
using System.ComponentModel;

namespace Ixvotix.VideoLab
{
    [ToolboxItem(false)]
    [Description("Abstract base class for Region Of Interest(ROI) filters.")]
  	public class CommonROIFilter : CommonFilter
    {
    	/// <summary>
    	/// Stays null until a constructor runs _VCL_InitializeDefaults.
    	/// </summary>
    	private OptionalRectRegion __VCL_WorkArea = null;

        [Editor(typeof(Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Specifies the Region of Interest (ROI) where the filter operation will be performed.")]
        [Browsable(true)]
    	public OptionalRectRegion WorkArea
    	{
    		get { return __VCL_WorkArea; }
    		// The old region is detached with Remove_VCL_Child before a replacement is built from
    		// this component, the property name and the given value.
    		set { Remove_VCL_Child(__VCL_WorkArea); __VCL_WorkArea = new OptionalRectRegion(this, "WorkArea", value); }
    	}

		override public void VCL_DestroyIntStorge()
		{
			// The region's buffered state is dropped first, then the base discards the Enabled
			// buffer.
			__VCL_WorkArea.VCL_DestroyIntStorge();
		base.VCL_DestroyIntStorge();
		}


    	/// <summary>
    	/// Hides CommonFilter's method with the same signature instead of overriding it. It
    	/// replaces the region, then explicitly calls the base version, which creates and registers
    	/// the pins.
    	/// </summary>
    	protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
    	{
    		Remove_VCL_Child(__VCL_WorkArea);
    		__VCL_WorkArea = new OptionalRectRegion(this, "WorkArea");
			base._VCL_InitializeDefaults(FormInitSection, true);
		}

    	/// <summary>
    	/// Constructors follow CommonFilter's pattern: m_InUpdate is raised around initialization
    	/// in the root and container forms, and on failure the base is disposed and the exception
    	/// rethrown.
    	/// </summary>
    	public CommonROIFilter( System.ComponentModel.IComponent root, bool FormInitSection, bool unused ) :
    		base( root, FormInitSection, false )
		{
    		try
    		{
    			++m_InUpdate;
    			_VCL_InitializeDefaults( root != null, true );
    			--m_InUpdate;
			}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}

    	public CommonROIFilter( System.ComponentModel.IComponent root, bool FormInitSection ) :
    		base( root, FormInitSection, false )
		{
    		try
    		{
    			++m_InUpdate;
    			_VCL_InitializeDefaults( root != null, false );
    			--m_InUpdate;
			}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}
    	public CommonROIFilter( bool FormInitSection ) :
    		base(FormInitSection)
		{
    		try
    		{
    			_VCL_InitializeDefaults(FormInitSection, false);
    		}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}

    	public CommonROIFilter(System.ComponentModel.IContainer container) :
    		base(container)
    	{
    		try
    		{
    			++m_InUpdate;
    			_VCL_InitializeDefaults( container != null, false );
    			--m_InUpdate;
			}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}

    	public CommonROIFilter( System.ComponentModel.IComponent root ) : base( root )
		{
    		try
    		{
    			++m_InUpdate;
    			_VCL_InitializeDefaults( root != null, false );
    			--m_InUpdate;
			}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}

    	/// <summary>
    	/// Both the int and the parameterless constructor reach CommonFilter's constructor of the
    	/// same shape, which passes 100 to its base.
    	/// </summary>
    	public CommonROIFilter( int unused ) : base( 100 ) 
    	{
    		try
    		{
    			_VCL_InitializeDefaults( false, true );
    		}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}

    	public CommonROIFilter() : base( 100 ) 
    	{
    		try
    		{
    			_VCL_InitializeDefaults( false, false );
    		}
    		catch(Exception)
    		{
    			base.Dispose(true);
    			throw;
    		}
    	}

		private void DisposeConstructing()
		{
			// Skipped once the component is disposed; otherwise disposes the WorkArea region if it
			// is disposable, and leaves the pins to CommonFilter's Dispose.
			if(m_IsDisposed)
				return;
    		if(__VCL_WorkArea != null)
    		{
    			IDisposable disp = __VCL_WorkArea as IDisposable;
    			if(disp != null)
    				disp.Dispose();
    		}
		}

    	/// <summary>
    	/// Region cleanup runs first, then base.Dispose runs in finally and reaches CommonFilter's
    	/// Dispose, so the pins and storage are released after the region.
    	/// </summary>
    	protected override void Dispose(bool disposing)
		{
			if(!disposing)
			{	
				base.Dispose(disposing);
				return;
			}

			try
			{
				DisposeConstructing();
			}

			finally
			{
				base.Dispose(disposing);
			}		
		}    		
	}
}
