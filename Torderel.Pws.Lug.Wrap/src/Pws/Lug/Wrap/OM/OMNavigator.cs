/*
 * Navigator wrapper over NavigatorWrapper with only a protected constructor and no supertype link.
 */
using System.Runtime.ExceptionServices;

using Torderel.Wrap.CppCli;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.OM
{
    public class OMNavigator : NavigatorWrapper
    {


        protected OMNavigator() : base()
        {
        }
    }
}
