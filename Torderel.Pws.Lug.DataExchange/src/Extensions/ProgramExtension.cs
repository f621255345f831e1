/*
 * Fills the program description with the product "lug", the variant group mapped through
 * MapToDeid1190 and the version text read from the program information; the status returned by
 * that read is discarded.
 */
using Torderel.Pws.Lug.Wrap.BWBA;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class ProgramExtension
    {
        public static void MapLugVersion(this DomainModel.Program program)
        {
            program.Product = "lug";
            program.Variant = TLProgVariantenInfo.LiefereVariantenGruppe().MapToDeid1190();
            program.VariantSpecified = true;

            string lugVersionString;
            _ = BWGetProgInformation.Get(out lugVersionString, BWGetProgInformation.EInformationType.C3);
            program.Version = lugVersionString;
        }
    }
}
