/*
 * A concrete, user-defined video generator that binds the native class TVLGenericVCGen and
 * forwards its OnGenerate callback to a managed Generate event. Initialization loads the native
 * library, opens the native object, runs the inherited initialization, and then creates the
 * dispatcher that links the event to the handle. Handlers are kept in a delegate chain that is
 * passed to the dispatcher on every add and remove. The chain is checked again when stored values
 * are applied and cleared on disposal.
 */
namespace Ixvotix.VideoLab
{
[System.ComponentModel.ToolboxItem( true )]
[System.ComponentModel.TypeConverter( typeof( Vcl.VCLCopmonentConverter ) )]
[System.Drawing.ToolboxBitmap( typeof( Ixvotix.VideoLab.GenericGen ) )]
[System.ComponentModel.Description( "User defined generator for Video data." )]
public class GenericGen : BasicGenericGen
{
	VideoGenerateEvent __m_VCL_Generate;

	[System.ComponentModel.Description( "Occurs when a new buffer of data is generated." )]
	public event VideoGenerateEvent Generate
	{
		add
		{
			// The dispatcher receives the whole chain after combining, not just the new handler.
			__m_VCL_Generate = (VideoGenerateEvent)System.Delegate.Combine(__m_VCL_Generate, value);
			__m_VCL_GenerateDispatch .AddReff( Get_Own_Handle(), "OnGenerate", __m_VCL_Generate );
		}
		remove
		{
			// After removal, the shorter chain is passed on; it is null once the last handler is
			// gone.
			__m_VCL_Generate = (VideoGenerateEvent)System.Delegate.Remove(__m_VCL_Generate, value);
			__m_VCL_GenerateDispatch .RemoveReff( Get_Own_Handle(), "OnGenerate", __m_VCL_Generate );
		}
	}	// Generate


	Ixvotix.VideoLab.Native.VLGenericGen._GenerateEvent_ __m_VCL_GenerateDispatch;

	protected void _VCL_InitializeDefaults(bool FormInitSection)
	{
		// Loads the native library before OpenVcl opens the class.
		Ixvotix.VideoLab.Native.TVLGenericGen._LoagVCLLibrary_();
		byte __temp_1;
		// Example: the container constructor raises m_InUpdate before calling here, so false goes
		// to OpenVcl. The root and parameterless constructors do not raise it, so true goes
		// whenever it is otherwise 0.
		if( m_InUpdate == 0 )
		__temp_1 = (byte)1; else
		__temp_1 = (byte)0;
		base.OpenVcl("TVLGenericVCGen", FormInitSection, __temp_1 != 0 ? true : false);
		// Resolves to the two-argument version inherited from BasicGenericGen, which rebuilds
		// ImageSize and, through CommonGen, the pins on top of the opened native object.
		_VCL_InitializeDefaults(FormInitSection, true);
		// Created last. The event accessors, VCL_PopulateFromStorage and Dispose all call this
		// field.
		__m_VCL_GenerateDispatch = (Ixvotix.VideoLab.Native.VLGenericGen._GenerateEvent_)(new Ixvotix.VideoLab.Native.VLGenericGen._GenerateEvent_(this));
	}


	public override void VCL_PopulateFromStorage()
	{
		// Rebinds the current handler chain to OnGenerate once a handle exists, before the base
		// levels apply their pending values.
		if( Get_Own_Handle() != 0 )
		__m_VCL_GenerateDispatch.CheckReff( Get_Own_Handle(), "OnGenerate", __m_VCL_Generate );
		base.VCL_PopulateFromStorage();
	}


	public GenericGen(bool FormInitSection) : base(FormInitSection)
	{
		bool __temp_2 = false;
		try
		{
			_VCL_InitializeDefaults(FormInitSection);
			__temp_2 = true;
		}
		finally
		{
			if( (!__temp_2) )
			base.Dispose(true);
		}
	}


	public GenericGen(System.ComponentModel.IContainer container) : base(container)
	{
		bool __temp_3 = false;
		try
		{
			m_InUpdate = m_InUpdate + 1;
			byte __temp_4;
			if( container != null )
			__temp_4 = (byte)1; else
			__temp_4 = (byte)0;
			_VCL_InitializeDefaults(__temp_4 != 0 ? true : false);
			m_InUpdate = m_InUpdate - 1;
			__temp_3 = true;
		}
		finally
		{
			if( (!__temp_3) )
			base.Dispose(true);
		}
	}


	public GenericGen(System.ComponentModel.IComponent root) : base(root)
	{
		bool __temp_5 = false;
		try
		{
			byte __temp_6;
			if( root != null )
			__temp_6 = (byte)1; else
			__temp_6 = (byte)0;
			_VCL_InitializeDefaults(__temp_6 != 0 ? true : false);
			__temp_5 = true;
		}
		finally
		{
			if( (!__temp_5) )
			base.Dispose(true);
		}
	}


	public GenericGen()
	{
		bool __temp_7 = false;
		try
		{
			_VCL_InitializeDefaults(false);
			__temp_7 = true;
		}
		finally
		{
			if( (!__temp_7) )
			base.Dispose(true);
		}
	}


	protected override void Dispose(bool Disposing)
	{
		if( Disposing )
		{
			try
			{
				// Detaches OnGenerate from the handle before the base levels run their own
				// cleanup. base.Dispose(true) runs even if this throws.
				__m_VCL_GenerateDispatch.ClearReff( Get_Own_Handle(), "OnGenerate" );
			}
			finally
			{
				base.Dispose( true );
			}
		}
		else
		base.Dispose( false );
	}
}	// GenericGen
}	// Ixvotix.VideoLab
