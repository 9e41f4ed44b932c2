/*
 * Provides the typed collection of video compressor items and its design-time editor. The
 * collection supplies factory overrides that build DSVideoCompressionItem through the item
 * constructor matching each base request. It also adds strongly typed wrappers that pass straight
 * to the generic base collection.
 */
namespace Ixvotix.VideoLab
{
/// <summary>
/// This editor is attached to the collection through the Editor attribute below, for design-time
/// editing.
/// </summary>
internal class DSVideoCompressionItemsCollectionEditor : Vcl.VCLCustomCollectionEditor<DSVideoCompressionItems,DSVideoCompressionItem>
{
public DSVideoCompressionItemsCollectionEditor( System.Type type ) : base(type)
{
}
}

[ System.ComponentModel.Editor( typeof( DSVideoCompressionItemsCollectionEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]
public class DSVideoCompressionItems : Ixvotix.AudioLab.DSCompressionItems<Ixvotix.VideoLab.DSVideoCompressionItem>
{
	/// <summary>
	/// The base collection calls these factories. The container and name overload goes through the
	/// item copy constructor, so other's settings carry over.
	/// </summary>
	protected override DSVideoCompressionItem CreateInstance( Vcl.IVclContainer container, string property_name, DSVideoCompressionItem other )
	{
		var Result = new DSVideoCompressionItem( container, property_name, other );
		return	Result;
	}

	protected override DSVideoCompressionItem CreateInstance( int CollectionItem )
	{
		// The integer is passed to the item's handle constructor.
		var Result = new DSVideoCompressionItem( CollectionItem );
		return	Result;
	}

	protected override DSVideoCompressionItem CreateInstance()
	{
		var Result = new DSVideoCompressionItem();
		return	Result;
	}
    
    /// <summary>
    /// The new keyword hides the base indexer so that callers get the item type directly.
    /// </summary>
    new public DSVideoCompressionItem this[int index]
    {
        get { return GetItem(index); }
        set { SetItem( index, value ); }
    }
    
    new internal DSVideoCompressionItem IntAdd()
    { 
        DSVideoCompressionItem ResultValue = base.IntAdd();
        return ResultValue;
    }
    
    public void Insert( int index, DSVideoCompressionItem value )
    {
        base.Insert( index, value );
    }
    
    public void Add( DSVideoCompressionItem value )
    {
        base.Add( value );
    }
    
    new public DSVideoCompressionItem Add()
    {
        DSVideoCompressionItem ResultValue = base.Add();
        return ResultValue;
    }
    
    public override void Add( int count )
    {
        base.Add( count );
    }
    
    public void AddRange( DSVideoCompressionItem[] value )
    {
        base.AddRange( value );
    }
    
    public void Remove( int index )
    {
        base.Remove( index );
    }
    
    public void Remove( DSVideoCompressionItem value )
    {
        base.Remove( value );
    }
    
    /// <summary>
    /// This method searches List directly rather than going through a base wrapper. It returns
    /// whatever List.IndexOf reports when the item is absent.
    /// </summary>
    public int IndexOf( DSVideoCompressionItem value )
    {
        int ResultValue = List.IndexOf( value );
        return ResultValue;
    }
    
    public override void VCL_DestroyIntStorge()
    {
        base.VCL_DestroyIntStorge();                
    }
    
	/// <summary>
	/// Each constructor passes its arguments to the matching base constructor without adding
	/// anything.
	/// </summary>
	public DSVideoCompressionItems( int handle ) : base( handle ) {}
	public DSVideoCompressionItems( Vcl.IVclContainer container, int handle, DSVideoCompressionItems other ) : base( container, handle, other ) {}
	public DSVideoCompressionItems( Vcl.IVclContainer container, int handle ) : base( container, handle ) {}
	public DSVideoCompressionItems( Vcl.IVclContainer container, string property_name, DSVideoCompressionItems other ) : base( container, property_name, other ) {}
	public DSVideoCompressionItems( Vcl.IVclContainer container, string property_name ) : base( container, property_name ) {}
	public DSVideoCompressionItems( Vcl.IVclContainer container ) : base( container ) {}
	public DSVideoCompressionItems() : base() {}
}

}
