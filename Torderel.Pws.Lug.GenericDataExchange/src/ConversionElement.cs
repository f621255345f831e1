/*
 * Pairs a PWS text with its API text counterpart.
 */
namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal sealed class ConversionElement
    {
        public string PwsText { get; set; }
        public string ApiText { get; set; }
    }
}
