// Stand-ins for the maker's designer library: the property editor, component designer and control
// designer that the library's attributes name. They add nothing to the framework's own.
namespace Ixvotix.Design.VideoLabBasic
{
	public class LocalPropertyEditor : System.Drawing.Design.UITypeEditor { }

	public class LocalComponentDesigner : System.ComponentModel.Design.ComponentDesigner { }

	public class LocalControlDesigner : System.Windows.Forms.Design.ControlDesigner { }
}
