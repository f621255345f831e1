/*
 * Namespaces of the C++/CLI wrapper generators and support libraries that the files of this
 * assembly import but take no type from. Declaring them lets those using directives stand.
 */
namespace Torderel.Wrap.CppCli { }
namespace Torderel.Lug.Wrapper.Shared { }
namespace Torderel.Lug.Wrapper.Utils { }
namespace Torderel.Pws.Wrap.OMCL.V0100.Internal { }
namespace Torderel.Pws.Lug.Wrap.CIELCL { }
namespace Torderel.Pws.Lug.Wrap.OMCL { }
namespace Torderel.Pws.Lug.Wrap.SADTCL { }
namespace Torderel.Pws.Lug.Wrap.STREECL { }
namespace Torderel.Pws.Lug.Wrap.SVERSCL { }
namespace Torderel.Pws.Lug.Wrap.VORGCL { }
namespace Torderel.Pws.Lug.Wrap.TC { }
namespace Torderel.Pws.Lug.Wrap.USR { }
namespace Torderel.Pws.Lug.Wrap.UT { }
namespace Torderel.Pws.Lug.Wrap.TR { }
namespace TorderelLug_Cnet { }
namespace Torderel.Framework.DataType.GenericDataType.Interface { }
