/*
 * Copies the number and name of a Kostenstelle onto a CostCenter's Id and Name, overwriting both
 * without any check.
 */
using Torderel.Pws.Lug.DataExchange.DomainModel;
using Torderel.Pws.Lug.Wrap.PS;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class CostCenterExtension
    {
        public static void MapFromKostenstelle(this CostCenter costCenter, Kostenstelle kostenstelle)
        {
            costCenter.Id = kostenstelle.Kostenstellennummer;
            costCenter.Name = kostenstelle.Kostenstellenname;
        }
    }
}
