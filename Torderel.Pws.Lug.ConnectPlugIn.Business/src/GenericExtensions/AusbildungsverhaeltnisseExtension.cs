/*
 * Registers the record class with ClassId 921, which selects records by object id through
 * UseObjectIdAsIdPersAggExtensionBase.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    using GenericDataExchange.Contracts;
    using GenericDataExchange.Contracts.GenericExtensions;
    using Torderel.Connect.Contracts.Message;

    internal sealed class AusbildungsverhaeltnisseExtension : UseObjectIdAsIdPersAggExtensionBase
    {

        public override int ClassId => GenericDataExchange.Contracts.GeneralConstants.LugClassIds.Ausbildungsverhaeltnisse;
    }
}
