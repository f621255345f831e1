/*
 * Hooks into persistent aggregates of class oflMethbez and creates a history id for each newly
 * created handle, but only when the execution mode is exactly DeleteOperation.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.GenericDataExchange;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class FestbeabzugExtension : EmptyPersAggExtension
    {
        public override int ClassId => (int) PersAggIds.oflMethbez;

        public override void AfterCreateNewPersAggHandle(IExecutionContext context, IPersAggHandle handle)
        {
            Arg.NotNull(nameof(context), context);

            // The mode is compared for equality, not tested as a flag, so a mode that combines
            // DeleteOperation with other flags returns here.
            if (context.ExecutionMode != ExecutionModes.DeleteOperation)
                return;

            context.DataAccessService.CreateHistId((int) PersAggIds.oflMethbez, handle);
        }
    }
}
