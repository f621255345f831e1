/*
 * Holds the shuttle file security parameters as an IFileSecurity object, so they can be passed
 * wherever that interface is expected.
 */
using Torderel.DBMpro.Interface;
using Torderel.Pws.Basis.Dbm.Interface.Services.Contracts;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    internal class ShuttleFileSecurity : IFileSecurity
    {
        public ShuttleFileSecurityParams ShuttleFileSecurityParams { get; set; }

        public ShuttleFileSecurity(ShuttleFileSecurityParams security)
        {
            ShuttleFileSecurityParams = security;
        }
    }
}
