/*
 * Registers VocationalTraining with the behavior of UseObjectIdAsIdBusinessObjectExtensionBase;
 * this class supplies only the business object type.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    using System;
    using Contracts.Business;

    internal sealed class VocationalTrainingExtension : UseObjectIdAsIdBusinessObjectExtensionBase
    {
        public override Type BusinessObjectType => typeof(VocationalTraining);
    }
}
