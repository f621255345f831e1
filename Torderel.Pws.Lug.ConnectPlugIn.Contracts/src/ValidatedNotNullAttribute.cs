/*
 * Empty marker attribute; Arg.NotNull tags its checked parameter with it.
 */
using System;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts
{
    internal sealed class ValidatedNotNullAttribute : Attribute
    {
    }
}
