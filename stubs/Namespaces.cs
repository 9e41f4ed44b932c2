// The maker's namespaces that the library names only in using lines; each holds no type that the
// library uses; a namespace exists in an assembly only through a type in it.
namespace Ixvotix.Types { internal static class Namespace { } }
namespace Ixvotix.Native { internal static class Namespace { } }
namespace Ixvotix.Interoperability { internal static class Namespace { } }
namespace Ixvotix.InteropServices.ComponentModel { internal static class Namespace { } }
namespace AudioLabBasicVCL { internal static class Namespace { } }
namespace Ixvotix.LatticeCL { internal static class Namespace { } }
namespace Ixvotix.MediaLab.Native { internal static class Namespace { } }
namespace Ixvotix.StreamingLab { internal static class Namespace { } }
namespace Ixvotix.StreamingLab.Native { internal static class Namespace { } }
namespace Ixvotix.AudioLab.Native { internal static class Namespace { } }
namespace Vcl.Drawing { internal static class Namespace { } }
namespace Vcl.Ole { internal static class Namespace { } }
namespace Vcl.Draw { internal static class Namespace { } }
namespace Vcl.Common { internal static class Namespace { } }
