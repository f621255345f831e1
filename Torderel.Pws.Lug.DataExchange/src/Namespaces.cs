/*
 * Namespaces of the wrapper, the framework and the data-exchange libraries that the files of this assembly
 * import but take no type from. Declaring them lets those using directives stand.
 */
namespace Torderel.Pws.Lug.Wrap.Kernel { }
namespace Torderel.Pws.Lug.Wrap.CNet { }
namespace Torderel.Pws.Lug.Wrap.SU { }
namespace Torderel.Pws.Lug.Wrap.PC { }
namespace Torderel.Pws.Lug.Wrap.BC { }
namespace Torderel.Pws.Lug.Wrap.Help { }
namespace Torderel.Framework.ExceptionDispatch { }
namespace Torderel.Pws.PwsBasis.DxCloud.DataExchange.Lib { }
namespace Torderel.Pws.PwsBasis.DxCloud.DataExchange.Lib.Exceptions { }
namespace Torderel.Pws.PwsBasis.DxCloud.DataExchange.Lib.Lohn.Enums { }
