/*
 * Wraps native display objects, each named by a class string, as Windows Forms components in a
 * chain of five classes. ImageDisplay sits at the root, with a layer derived from it, a basic
 * element base that adds Position and Size children, and two element kinds derived from that base.
 * Each constructor runs its class's _VCL_InitializeDefaults, which loads the native library, opens
 * the named native object when Opened is false, and copies the native Color into BackColor. That
 * method then calls the base version with Opened set to true, so one pass through the chain opens
 * at most one native object. The m_InUpdate counter is raised around initialization in several
 * constructors; it makes MakeVCLInstance return early and sets the last flag given to OpenVcl.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Vcl;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using Ixvotix.VideoLab.Native;
namespace Ixvotix.VideoLab
{
#region TVLImageDisplay

/// <summary>
/// Root of the chain in this file and the source of the TVLImageDisplay native object. It is the
/// only class here that overrides Clear, so every derived display clears through this one native
/// call.
/// </summary>
[ToolboxItem(true)]
[System.Drawing.ToolboxBitmapAttribute(typeof(Ixvotix.VideoLab.ImageDisplay))]
[Designer( typeof(Ixvotix.Design.VideoLabBasic.LocalControlDesigner) )]
[Description( "Video display component." )]
[TypeConverter(typeof(Vcl.VCLCopmonentConverter))]
    public class ImageDisplay :
#region VCL Instance
Ixvotix.VideoLab.CommonImageDisplay
#endregion VCL Instance
    
  {
     
#region VCL Properties/Events

	/// <summary>
	/// Reports the fixed storage type 1 to the base; each class in this file returns the same
	/// value.
	/// </summary>
	protected override int GetIntColorType()
	{
		const int AStorageType = 1;
		return AStorageType;
	}

		public override void Clear()
		{
		   // Uses Get_Own_Handle rather than the Get_VCL_Handle value that _VCL_InitializeDefaults
		   // reads Color from.
		   Ixvotix.VideoLab.Native.TVLImageDisplay.Clear ( Get_Own_Handle() );
		}

		///<summary>Destroys internal Vcl Storage.</summary>
		public override void VCL_DestroyIntStorge()
		{ 
		    // Adds nothing to the base teardown; derived overrides chain down to here.
		    base.VCL_DestroyIntStorge();
		}
		//-------------------------------------------------------------------------	
		//-------------------------------------------------------------------------	
		public override void MakeVCLInstance( bool FromAddRange )
		{
			// Returns at once while a constructor holds m_InUpdate raised, because that
			// constructor is already running initialization itself.
			if( m_InUpdate != 0 )
				return;
			// Opened is false here, so a native instance is opened again. Because
			// _VCL_InitializeDefaults is not virtual, a subclass without its own MakeVCLInstance,
			// such as BasicImageDisplayElement, inherits this version and opens TVLImageDisplay.
			_VCL_InitializeDefaults(false, false);
			// Internal storage is kept only when the call comes from an add-range operation.
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
		//-------------------------------------------------------------------------	




#endregion VCL Properties/Events

    //====================================================================
    protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
    {
// Initializations--------------------------------------------------
			Ixvotix.VideoLab.Native.TVLImageDisplay._LoagVCLLibrary_();  // must be placed before "if ( !Opened )" has the VCL classes are used in "Create"
			// Only the outermost caller of a pass passes Opened as false; base levels are reached
			// with true and skip the open.
			if ( ! Opened )
			{
				// The last argument equals m_FromDesignMode || m_InUpdate == 0, so it is false
				// only outside design mode while m_InUpdate is raised. Example: with
				// m_FromDesignMode false, m_InUpdate 1 gives false and m_InUpdate 0 gives true.
				base.OpenVcl( "TVLImageDisplay" , FormInitSection, !( ! m_FromDesignMode && m_InUpdate != 0 ));
			}
						
			// A zero handle means no native object is open, so the color copy is skipped and
			// BackColor keeps its earlier value.
			if( Get_VCL_Handle() != 0 )
			{
				// fInInit is saved before the BackColor assignment and restored after it, so
				// whatever the setter leaves in it does not outlast this step.
				bool OldVal = fInInit;
				Color NewColor;
				// Reads the native Color as an integer and converts it into a System.Drawing.Color
				// with GetFromColorVCL.
				int ANewValue = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" );
				NewColor = Vcl.Native.Access.GetFromColorVCL( ANewValue );
				this.BackColor = NewColor;
				fInInit = OldVal;
			}
   
			// Passing true makes the base level skip opening its own native object; it only
			// finishes its defaults.
			base._VCL_InitializeDefaults( FormInitSection, true );
//------------------------------------------------------------------
    }
	
    
    /// <summary>
    /// Runs init with Opened true, so it loads the library and copies Color without opening
    /// TVLImageDisplay; the last argument is not used.
    /// </summary>
    public  ImageDisplay( System.ComponentModel.IComponent root, bool FormInitSection, bool Unused )
    :base( root, FormInitSection, false )
    {
      try
      {
        // Keeps MakeVCLInstance inert while initialization runs and makes OpenVcl see the
        // in-update state.
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, true );
        --m_InUpdate;
      }
      catch
      {
        // On any failure the partly built component is disposed through the base and the exception
        // is rethrown, so the caller never receives it.
        base.Dispose( true );
        throw;
      }

    }
    /// <summary>
    /// Opens TVLImageDisplay. Whether root is non-null becomes the form-init flag for the init,
    /// while the caller's FormInitSection goes only to the base constructor.
    /// </summary>
    public  ImageDisplay( System.ComponentModel.IComponent root, bool FormInitSection )
    :base( root, FormInitSection, false )
    {
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, false );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

    }
    /// <summary>
    /// m_InUpdate is not raised here, so outside design mode the last OpenVcl argument is true when
    /// the counter starts at zero; FormInitSection itself is forwarded.
    /// </summary>
    public  ImageDisplay( bool FormInitSection )
      :base( FormInitSection )
    {
      try
      {
        _VCL_InitializeDefaults( FormInitSection, false );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
    }
    /// <summary>
    /// A non-null container counts as form initialization when TVLImageDisplay is opened.
    /// </summary>
    public  ImageDisplay( System.ComponentModel.IContainer container )
      :base( container )
    {
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( container != null, false );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
    }
    public  ImageDisplay( System.ComponentModel.IComponent root )
      :base( root )
    {
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, false );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
    }
    /// <summary>
    /// Runs init with Opened true, so nothing is opened at this level; the classes below use it
    /// through base(100).
    /// </summary>
    public  ImageDisplay( int Unused )
    :base( 100 )
    {
      try
      {
        _VCL_InitializeDefaults( false, true );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

    }
    /// <summary>
    /// Opens TVLImageDisplay with form-init false and without touching m_InUpdate.
    /// </summary>
    public  ImageDisplay()
      :base( 100 )
    {
      try
      {
        _VCL_InitializeDefaults( false, false );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
    }
  }
#endregion TVLImageDisplay

#region TVLImageDisplayLayer
    /// <summary>
    /// Layer variant that opens TVLImageDisplayLayer. Its init hides the ImageDisplay one and ends
    /// by calling it, so Color is read at both levels in one pass.
    /// </summary>
    [ToolboxItem( false )]
[TypeConverter( typeof(Vcl.VCLCopmonentConverter))]
[Description( "Layer drawing video." )]
public class ImageDisplayLayer :
#region VCL Instance
Ixvotix.VideoLab.ImageDisplay
#endregion VCL Instance
    
  {
     
#region VCL Properties/Events

	/// <summary>
	/// Same fixed storage type as ImageDisplay.
	/// </summary>
	protected override int GetIntColorType()
	{
		const int AStorageType = 1;
		return AStorageType;
	}


		///<summary>Destroys internal Vcl Storage.</summary>
		public override void VCL_DestroyIntStorge()
		{ 
		    base.VCL_DestroyIntStorge();
		}
		//-------------------------------------------------------------------------	
		//-------------------------------------------------------------------------	
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate != 0 )
				return;
			// Binds to this class's own init, so the reopened native object is
			// TVLImageDisplayLayer rather than TVLImageDisplay.
			_VCL_InitializeDefaults(false, false);
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
		//-------------------------------------------------------------------------	




#endregion VCL Properties/Events

    //====================================================================
    protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
    {
// Initializations--------------------------------------------------
			Ixvotix.VideoLab.Native.TVLImageDisplayLayer._LoagVCLLibrary_();  // must be placed before "if ( !Opened )" has the VCL classes are used in "Create"
			if ( ! Opened )
			{
				// The last-argument rule is the same as in ImageDisplay.
				base.OpenVcl( "TVLImageDisplayLayer" , FormInitSection, !( ! m_FromDesignMode && m_InUpdate != 0 ));
			}
						
			if( Get_VCL_Handle() != 0 )
			{
				bool OldVal = fInInit;
				Color NewColor;
				int ANewValue = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" );
				NewColor = Vcl.Native.Access.GetFromColorVCL( ANewValue );
				this.BackColor = NewColor;
				fInInit = OldVal;
			}
   
			// Runs ImageDisplay's init with Opened true, which loads its library and reads Color
			// again but does not open TVLImageDisplay.
			base._VCL_InitializeDefaults( FormInitSection, true );
//------------------------------------------------------------------
    }
	
    
    /// <summary>
    /// Opens nothing at any level: the base is the non-opening three-argument constructor and this
    /// init gets Opened true.
    /// </summary>
    public  ImageDisplayLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool Unused )
    :base( root, FormInitSection, false )
    {
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, true );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

    }
    /// <summary>
    /// The base path opens nothing, so this class's init opens TVLImageDisplayLayer exactly once.
    /// </summary>
    public  ImageDisplayLayer( System.ComponentModel.IComponent root, bool FormInitSection )
    :base( root, FormInitSection, false )
    {
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, false );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

    }
    /// <summary>
    /// Chains to ImageDisplay(bool), which opens TVLImageDisplay before this init opens
    /// TVLImageDisplayLayer.
    /// </summary>
    public  ImageDisplayLayer( bool FormInitSection )
      :base( FormInitSection )
    {
      try
      {
        _VCL_InitializeDefaults( FormInitSection, false );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
    }

    /// <summary>
    /// ImageDisplay(root) opens TVLImageDisplay first, and this init then opens
    /// TVLImageDisplayLayer.
    /// </summary>
    public  ImageDisplayLayer( System.ComponentModel.IComponent root )
      :base( root )
    {
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, false );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
    }
    /// <summary>
    /// Opens nothing at any level, because both ImageDisplay(int) and this init run with Opened
    /// true.
    /// </summary>
    public  ImageDisplayLayer( int Unused )
    :base( 100 )
    {
      try
      {
        _VCL_InitializeDefaults( false, true );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

    }
    /// <summary>
    /// Only this class's init opens a native object, TVLImageDisplayLayer.
    /// </summary>
    public  ImageDisplayLayer()
      :base( 100 )
    {
      try
      {
        _VCL_InitializeDefaults( false, false );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
    }
  }
#endregion TVLImageDisplayLayer

#region TVLBasicImageDisplayElement
/// <summary>
/// Base for display elements. It opens no native object of its own, holds the Position and Size
/// child wrappers, recreates them on each init pass and disposes them with itself.
/// </summary>
[Description( "Base abstract class for Image Display elements." )]
[ToolboxItem( false )]
public class BasicImageDisplayElement :
#region VCL Instance
Ixvotix.VideoLab.ImageDisplay
#endregion VCL Instance
    
  {
     
#region VCL Properties/Events

	protected override int GetIntColorType()
	{
		const int AStorageType = 1;
		return AStorageType;
	}

    /// <summary>
    /// Replaced by the Position setter and by each init pass. The setter's argument is never stored
    /// in it directly.
    /// </summary>
    Ixvotix.SignalLab.ElementOffsets __m_VCL_Position;
    [Editor(typeof (Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
  
	[Browsable(true)]
	[Description( "Specifies the position of the component element." )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    public Ixvotix.SignalLab.ElementOffsets Position
    {
        get
        {
            return __m_VCL_Position;
        }
        set
        {
            // The current wrapper is detached from this component before a replacement is built.
            this.Remove_VCL_Child( __m_VCL_Position );
            // The new wrapper is bound to this component under the name "Position" and built from
            // value. The getter therefore returns a different instance from the one assigned.
            __m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets (this, "Position", value );
        }
    }

    /// <summary>
    /// Same replacement rules as the Position field, under the name "Size".
    /// </summary>
    Ixvotix.SignalLab.Element2DSize __m_VCL_Size;
    [Editor(typeof (Ixvotix.Design.VideoLabBasic.LocalPropertyEditor), typeof(UITypeEditor))]
  
	[Browsable(true)]
	[Description( "Specifies the size of the component element." )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    public Ixvotix.SignalLab.Element2DSize Size
    {
        get
        {
            return __m_VCL_Size;
        }
        set
        {
            this.Remove_VCL_Child( __m_VCL_Size );
            // As with Position, the assigned object is used only as the source for a new wrapper.
            __m_VCL_Size = new Ixvotix.SignalLab.Element2DSize (this, "Size", value );
        }
    }


		///<summary>Destroys internal Vcl Storage.</summary>
		public override void VCL_DestroyIntStorge()
		{ 
			// Child storage is destroyed before the base teardown. Every constructor's init sets
			// both fields before it returns.
			__m_VCL_Position.VCL_DestroyIntStorge();
			__m_VCL_Size.VCL_DestroyIntStorge();
		    base.VCL_DestroyIntStorge();
		}




#endregion VCL Properties/Events

    //====================================================================
    protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
    {
// Initializations--------------------------------------------------

		this.Remove_VCL_Child( __m_VCL_Position );
		// Each pass builds fresh default wrappers, so a derived init that runs after this
		// constructor replaces the pair it made.
		__m_VCL_Position = new Ixvotix.SignalLab.ElementOffsets (this, "Position");

		this.Remove_VCL_Child( __m_VCL_Size );
		__m_VCL_Size = new Ixvotix.SignalLab.Element2DSize (this, "Size");

			// No library load or OpenVcl happens at this level. ImageDisplay's version, called
			// with Opened true, loads the TVLImageDisplay library and copies Color from whatever
			// native object is open.
			base._VCL_InitializeDefaults( FormInitSection, true );
//------------------------------------------------------------------
    }
	
    
	/// <summary>
	/// Chains to ImageDisplay's three-argument constructor, so nothing is opened. The Opened value
	/// is ignored by this class's init.
	/// </summary>
	public  BasicImageDisplayElement( System.ComponentModel.IComponent root, bool FormInitSection, bool Unused )
		: base( root, FormInitSection, false )
	{
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, true );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

	}
	public  BasicImageDisplayElement( System.ComponentModel.IComponent root, bool FormInitSection )
		: base( root, FormInitSection, false )
	{
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, false );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

	}
	/// <summary>
	/// ImageDisplay(bool) opens TVLImageDisplay along this path.
	/// </summary>
	public  BasicImageDisplayElement( bool FormInitSection )
		: base( FormInitSection )
	{
      try
      {
        _VCL_InitializeDefaults( FormInitSection, false );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
	}
	/// <summary>
	/// ImageDisplay(container) opens TVLImageDisplay, with a non-null container as the form-init
	/// flag.
	/// </summary>
	public  BasicImageDisplayElement( System.ComponentModel.IContainer container)
		: base( container )
	{
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( container != null, false );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
	}

	/// <summary>
	/// ImageDisplay(root) opens TVLImageDisplay along this path.
	/// </summary>
	public  BasicImageDisplayElement( System.ComponentModel.IComponent root)
		: base( root )
	{
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, false );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
	}
	/// <summary>
	/// Because this class's init ignores Opened, this constructor and the parameterless one behave
	/// the same at this level, and neither opens anything.
	/// </summary>
	public  BasicImageDisplayElement( int Unused )
		: base( 100 )
	{
      try
      {
        _VCL_InitializeDefaults( false, true );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

	}
	public  BasicImageDisplayElement()
		: base( 100 )
	{
      try
      {
        _VCL_InitializeDefaults( false, false );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
	}

    //==== Disposable Pattern ====
	private void _Dispose_( bool disposing )
	{
	  // Returns at once when m_IsDisposed is already set.
	  if (m_IsDisposed)
	    return;
		 // Each field is copied to a local and null-checked, so disposal goes on when a wrapper
		 // was never created.
		 System.IDisposable tempPosition = __m_VCL_Position;
		 if( tempPosition != null ) tempPosition.Dispose();
		 System.IDisposable tempSize = __m_VCL_Size;
		 if( tempSize != null ) tempSize.Dispose();
	  
	}

	//==== Finalizable Pattern ====
    protected override void Dispose( bool disposing )
    {
        // With disposing true, the child wrappers go first and the finally still runs base
        // disposal if one of them throws. With false, the children are not touched and only the
        // base is called.
        if( disposing )
        {
            try
            {
                _Dispose_( true );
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
#endregion TVLBasicImageDisplayElement

#region TVLExternalImageDisplayElement
/// <summary>
/// Concrete element that opens TVLExternalImageDisplayElement. Position, Size and their disposal
/// come from BasicImageDisplayElement.
/// </summary>
[Description( "Component element drawing video." )]
[ToolboxItem( false )]
[TypeConverter( typeof(Vcl.VCLCopmonentConverter))]
public class ExternalImageDisplayElement :
#region VCL Instance
Ixvotix.VideoLab.BasicImageDisplayElement
#endregion VCL Instance
    
  {
     
#region VCL Properties/Events

	protected override int GetIntColorType()
	{
		const int AStorageType = 1;
		return AStorageType;
	}


		///<summary>Destroys internal Vcl Storage.</summary>
		public override void VCL_DestroyIntStorge()
		{ 
		    base.VCL_DestroyIntStorge();
		}
		//-------------------------------------------------------------------------	
		//-------------------------------------------------------------------------	
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate != 0 )
				return;
			// Overrides the inherited ImageDisplay version, so the reopened object is
			// TVLExternalImageDisplayElement and Position and Size are rebuilt through the base
			// init.
			_VCL_InitializeDefaults(false, false);
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
		//-------------------------------------------------------------------------	




#endregion VCL Properties/Events

    //====================================================================
    protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
    {
// Initializations--------------------------------------------------
			Ixvotix.VideoLab.Native.TVLExternalImageDisplayElement._LoagVCLLibrary_();  // must be placed before "if ( !Opened )" has the VCL classes are used in "Create"
			if ( ! Opened )
			{
				// The last-argument rule is the same as in ImageDisplay.
				base.OpenVcl( "TVLExternalImageDisplayElement" , FormInitSection, !( ! m_FromDesignMode && m_InUpdate != 0 ));
			}
						
			if( Get_VCL_Handle() != 0 )
			{
				bool OldVal = fInInit;
				Color NewColor;
				int ANewValue = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" );
				NewColor = Vcl.Native.Access.GetFromColorVCL( ANewValue );
				this.BackColor = NewColor;
				fInInit = OldVal;
			}
   
			// Runs BasicImageDisplayElement's init, which recreates Position and Size and then
			// runs ImageDisplay's with Opened true. Color is thus copied here and again in
			// ImageDisplay.
			base._VCL_InitializeDefaults( FormInitSection, true );
//------------------------------------------------------------------
    }
	
    
    /// <summary>
    /// Opens nothing at any level: the base constructor opens nothing and this init gets Opened
    /// true.
    /// </summary>
    public  ExternalImageDisplayElement( System.ComponentModel.IComponent root, bool FormInitSection, bool Unused )
    :base( root, FormInitSection, false )
    {
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, true );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

    }
    /// <summary>
    /// The base path opens nothing, so TVLExternalImageDisplayElement is opened once, with
    /// m_InUpdate raised.
    /// </summary>
    public  ExternalImageDisplayElement( System.ComponentModel.IComponent root, bool FormInitSection )
    :base( root, FormInitSection, false )
    {
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, false );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

    }
    /// <summary>
    /// BasicImageDisplayElement(bool) reaches ImageDisplay(bool), which opens TVLImageDisplay
    /// before this init opens its own object.
    /// </summary>
    public  ExternalImageDisplayElement( bool FormInitSection )
      :base( FormInitSection )
    {
      try
      {
        _VCL_InitializeDefaults( FormInitSection, false );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
    }

    /// <summary>
    /// ImageDisplay(root) opens TVLImageDisplay along the base path before this init opens
    /// TVLExternalImageDisplayElement.
    /// </summary>
    public  ExternalImageDisplayElement( System.ComponentModel.IComponent root )
      :base( root )
    {
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, false );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
    }
    /// <summary>
    /// Opens nothing at any level, since every init on this path runs with Opened true or ignores
    /// it.
    /// </summary>
    public  ExternalImageDisplayElement( int Unused )
    :base( 100 )
    {
      try
      {
        _VCL_InitializeDefaults( false, true );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

    }
    /// <summary>
    /// Only this class's init opens a native object, and m_InUpdate is left unraised.
    /// </summary>
    public  ExternalImageDisplayElement()
      :base( 100 )
    {
      try
      {
        _VCL_InitializeDefaults( false, false );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
    }
  }
#endregion TVLExternalImageDisplayElement

#region TVLExternalImageDisplayMatrixLayer
/// <summary>
/// Matrix element that opens TVLExternalImageDisplayMatrixLayer. It is otherwise built the same way
/// as ExternalImageDisplayElement on the same BasicImageDisplayElement base.
/// </summary>
[ToolboxItem( false )]
[TypeConverter( typeof(Vcl.VCLCopmonentConverter))]
[Description( "Matrix element drawing video." )]
public class ExternalImageDisplayMatrixLayer :
#region VCL Instance
Ixvotix.VideoLab.BasicImageDisplayElement
#endregion VCL Instance
    
  {
     
#region VCL Properties/Events

	protected override int GetIntColorType()
	{
		const int AStorageType = 1;
		return AStorageType;
	}


		///<summary>Destroys internal Vcl Storage.</summary>
		public override void VCL_DestroyIntStorge()
		{ 
		    base.VCL_DestroyIntStorge();
		}
		//-------------------------------------------------------------------------	
		//-------------------------------------------------------------------------	
		public override void MakeVCLInstance( bool FromAddRange )
		{
			if( m_InUpdate != 0 )
				return;
			// Binds to this class's init, so the reopened object is
			// TVLExternalImageDisplayMatrixLayer and Position and Size are rebuilt.
			_VCL_InitializeDefaults(false, false);
			if( !FromAddRange )
				VCL_DestroyIntStorge();
		}
		//-------------------------------------------------------------------------	




#endregion VCL Properties/Events

    //====================================================================
    protected void _VCL_InitializeDefaults(bool FormInitSection, bool Opened)
    {
// Initializations--------------------------------------------------
			Ixvotix.VideoLab.Native.TVLExternalImageDisplayMatrixLayer._LoagVCLLibrary_();  // must be placed before "if ( !Opened )" has the VCL classes are used in "Create"
			if ( ! Opened )
			{
				// Opened is false only when this class starts the pass.
				base.OpenVcl( "TVLExternalImageDisplayMatrixLayer" , FormInitSection, !( ! m_FromDesignMode && m_InUpdate != 0 ));
			}
						
			if( Get_VCL_Handle() != 0 )
			{
				bool OldVal = fInInit;
				Color NewColor;
				int ANewValue = Vcl.Native.Access.VCL_GetIntegerProperty( Get_VCL_Handle(), "Color" );
				NewColor = Vcl.Native.Access.GetFromColorVCL( ANewValue );
				this.BackColor = NewColor;
				fInInit = OldVal;
			}
   
			// Hands over to BasicImageDisplayElement, then to ImageDisplay, with Opened true, so
			// no further native object is opened.
			base._VCL_InitializeDefaults( FormInitSection, true );
//------------------------------------------------------------------
    }
	
    
	/// <summary>
	/// Opens nothing at any level.
	/// </summary>
	public  ExternalImageDisplayMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection, bool Unused )
		: base( root, FormInitSection, false )
	{
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, true );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

	}
	/// <summary>
	/// The base path opens nothing, so TVLExternalImageDisplayMatrixLayer is opened once.
	/// </summary>
	public  ExternalImageDisplayMatrixLayer( System.ComponentModel.IComponent root, bool FormInitSection )
		: base( root, FormInitSection, false )
	{
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, false );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

	}
	/// <summary>
	/// The base path opens TVLImageDisplay through ImageDisplay(bool) before this init runs.
	/// </summary>
	public  ExternalImageDisplayMatrixLayer( bool FormInitSection )
		: base( FormInitSection )
	{
      try
      {
        _VCL_InitializeDefaults( FormInitSection, false );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
	}

	/// <summary>
	/// ImageDisplay(root) opens TVLImageDisplay along the base path.
	/// </summary>
	public  ExternalImageDisplayMatrixLayer( System.ComponentModel.IComponent root)
		: base( root )
	{
      try
      {
        ++m_InUpdate;
        _VCL_InitializeDefaults( root != null, false );
        --m_InUpdate;
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
	}
	/// <summary>
	/// Opens nothing at any level.
	/// </summary>
	public  ExternalImageDisplayMatrixLayer( int Unused )
		: base( 100 )
	{
      try
      {
        _VCL_InitializeDefaults( false, true );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }

	}
	/// <summary>
	/// Only this class's init opens a native object.
	/// </summary>
	public  ExternalImageDisplayMatrixLayer()
		: base( 100 )
	{
      try
      {
        _VCL_InitializeDefaults( false, false );
      }
      catch
      {
        base.Dispose( true );
        throw;
      }
	}
  }
#endregion TVLExternalImageDisplayMatrixLayer

} // namespace Ixvotix.VideoLab
