/*
 * Throws ArgumentNullException with the given parameter name when a value is null, otherwise
 * returns silently.
 */
using System;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts
{
    public static class Arg
    {
        public static void NotNull(string name, [ValidatedNotNull] object value)
        {
            if(value == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
