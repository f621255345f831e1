/*
 * Maps clients between the backend and the exchange by swapping identifiers. On the way in, a
 * client that has an Id gets its context graph element rebuilt from the client's Number. On the
 * way out, the backend Number is looked up in the productivity info and the central client GUID
 * becomes the Id.
 */
using System;
using System.Linq;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using GeneralConstants = Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class ClientExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType
        {
            get { return typeof(Client); }
        }

        public override void OnCompleteContextGraph(IExecutionContext context)
        {
            Arg.NotNull(nameof(context), context);

            var client = context.ItemHeap.GetItem<Client>() 
                         ?? throw new TechnicalException(GeneralConstants.Messages.ItemNotOnItemHeap(nameof(Client)));

            // A client with no Id keeps its existing graph element.
            if (String.IsNullOrEmpty(client.Id))
                return;

            context.DataTree.ReplaceContextGraphElementByType(typeof(Client),
                context.DataTree.BuildNewContextGraphElement(typeof(Client), client.Number.ToString()));
        }

        public override void OnDataTransferObjectCreated(IExecutionContext context, object dataTransferObject)
        {
            Arg.NotNull(nameof(context), context);

            if (!(dataTransferObject is Client client))
                return;

            // A client with no matching productivity entry is reported through
            // HandleMessageAndResume and left out of ResultList. When several entries share the
            // Number, the first one wins.
            var productivity = context.ProductivityInfo.Productivities.FirstOrDefault(p => p.ClientNumber == client.Number);
            if (productivity == null)
            {
                context.HandleMessageAndResume(Contracts.GeneralConstants.Messages.NoCentralGuidForClient(client.Number));
                return;
            }

            client.Id = productivity.CentralClientGuid.ToString();

            context.ResultList.Add(dataTransferObject);
        }
    }
}
