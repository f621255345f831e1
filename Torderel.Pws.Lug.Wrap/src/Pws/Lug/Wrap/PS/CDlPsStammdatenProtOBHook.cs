/*
 * Adds a two-argument CreateInstance to the hook wrapper that passes false as the third argument.
 */
using System;
using System.Security.Authentication;
using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.PS {
    public partial class CDlPsStammdatenProtOBHook
        : StammdatenProtOBHookWrapper
    {

      public static CDlPsStammdatenProtOBHook CreateInstance(Int32 maskId, Int32 indexPp)
      {
        return CreateInstance(maskId, indexPp, false);
      }

      /// <summary>
      /// Protected, so only derived classes construct one directly.
      /// </summary>
      protected CDlPsStammdatenProtOBHook()
      {
      } // required for derived classes with default constructor

	}
}
