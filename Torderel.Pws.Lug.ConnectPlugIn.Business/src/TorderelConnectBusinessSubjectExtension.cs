/*
 * Builds the engine's execution context from the request stored in a business subject's
 * repository. The two public entry points differ only in how they treat the "reference-date"
 * custom parameter: the historical one requires it and parses it, and the normal one rejects it.
 * Both then go through BuildExecutionContextInternal. That method gathers the API version, the
 * productivity info (data paths and clients) and the execution mode (the request mode's, with the
 * operation its HTTP method asks for). It wraps the same repository in a CrosscutServiceItemHeap and passes
 * everything to the environment. ExecuteBusinessSubject runs a subject on such a context.
 */
using System;
using System.Linq;
using System.Reflection;
using Torderel.Connect.Contracts.Parameters;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Framework.ServiceBus;
using Torderel.Framework.ServiceBus.Crosscut;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using GeneralConstants = Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    internal static class TorderelConnectBusinessSubjectExtension
    {
        /// <summary>
        /// Runs a business subject: a data provider of the kind works on the context built from the
        /// subject's request, with the properties the request writes and the
        /// business action to run, if any. Its messages, and those of a context that cannot be built, go to
        /// the request; an environment that refuses the application stops the request with AppLocked.
        /// </summary>
        public static void ExecuteBusinessSubject(this ILugEnvironment lugEnvironment, TorderelConnectBusinessSubject businessSubject, DataProviderType dataProviderType, BusinessActionExecutorParameter businessAction = null)
        {
            var request = businessSubject.Repository.GetSingularContent<Request>();
            if (!lugEnvironment.CheckAppLock())
            {
                request.HandleMessage(GeneralConstants.Messages.AppLocked, false);
                return;
            }

            Action<Message, bool> messageHandler = (message, resume) => request.HandleMessage(message, resume);
            try
            {
                var context = businessSubject.Repository.GetSingularContent<Parameter>().RequestMode == RequestMode.HistoricalData
                    ? lugEnvironment.BuildHistoricalExecutionContext(businessSubject, messageHandler)
                    : lugEnvironment.BuildExecutionContext(businessSubject, messageHandler);
                context.AttributesToWriteContainer = new ConnectAttributesToWriteContainer(businessSubject.Repository);
                if (businessAction != null)
                {
                    context.ItemHeap.PutItem(businessAction);
                }

                lugEnvironment.BuildDataProvider(dataProviderType).Execute(context);
            }
            catch (LugException lugException)
            {
                request.HandleMessage(lugException.InternalMessage, false);
            }
        }

        /// <summary>
        /// Historical requests must carry a parsable "reference-date", and that date becomes the
        /// context's reference date.
        /// </summary>
        public static IExecutionContext BuildHistoricalExecutionContext(this ILugEnvironment lugEnvironment, TorderelConnectBusinessSubject businessSubject, Action<Message, bool> messageHandler)
        {
            var parameter = businessSubject.Repository.GetSingularContent<Parameter>();
            var referenceDate = GetReferenceDateCustomParameter(parameter);
            
            return BuildExecutionContextInternal(lugEnvironment, businessSubject, messageHandler, referenceDate);
        }
        
        /// <summary>
        /// Non-historical requests run without a reference date, so a "reference-date" parameter
        /// here is treated as an error, not ignored.
        /// </summary>
        public static IExecutionContext BuildExecutionContext(this ILugEnvironment lugEnvironment, TorderelConnectBusinessSubject businessSubject, Action<Message, bool> messageHandler)
        {
            var parameter = businessSubject.Repository.GetSingularContent<Parameter>();
            EnsureReferenceDateNotSet(parameter);
            
            return BuildExecutionContextInternal(lugEnvironment, businessSubject, messageHandler);
        }
        
        private static IExecutionContext BuildExecutionContextInternal(ILugEnvironment lugEnvironment, TorderelConnectBusinessSubject businessSubject, Action<Message, bool> messageHandler, DateTime? referenceDate=null)
        {
            var parameter = businessSubject.Repository.GetSingularContent<Parameter>();
            var apiVersion = ReadApiVersion(businessSubject.Repository);
            var productivityInfo = GetProductivityInfo(businessSubject.Repository);
            var crosscutServiceItemHeap = new CrosscutServiceItemHeap(businessSubject.Repository);
            var executionMode = MapToExecutionMode(parameter.RequestMode) | MapToOperation(businessSubject.Repository);
            // HistoricalData and Entries both map to ExecutionModes.Entries, so this flag is the
            // only thing that tells the engine a run is historical.
            var historicalMode = parameter.RequestMode == RequestMode.HistoricalData;
            return lugEnvironment.BuildExecutionContext(apiVersion, productivityInfo, crosscutServiceItemHeap, executionMode, historicalMode, referenceDate, messageHandler);
        }

        private static ExecutionModes MapToExecutionMode(RequestMode requestMode)
        {
            switch (requestMode)
            {
                case RequestMode.Rasterdata:
                    return ExecutionModes.AccountAreas;
                case RequestMode.MetaData:
                    return ExecutionModes.MetaData;
                case RequestMode.Entries:
                case RequestMode.HistoricalData:
                    return ExecutionModes.Entries;
                case RequestMode.AggregatedEntries:
                    return ExecutionModes.AggregatedEntries;
                // Any request mode not listed above, including ones added later, yields None and
                // is not rejected here.
                default:
                    return ExecutionModes.None;
            }
        }
        
        /// <summary>
        /// The operation the HTTP method of the request's operation asks for: a GET reads, a POST
        /// creates, a DELETE deletes, a PUT or PATCH updates.
        /// </summary>
        private static ExecutionModes MapToOperation(IRepository repository)
        {
            switch (repository.GetSingularContent<TorderelConnectOperation>().GetType().GetCustomAttributes<OperationContractAttribute>().First().Method)
            {
                case OperationMethod.Get:
                    return ExecutionModes.GetOperation;
                case OperationMethod.Post:
                    return ExecutionModes.CreateOperation;
                case OperationMethod.Delete:
                    return ExecutionModes.DeleteOperation;
                default:
                    return ExecutionModes.UpdateOperation;
            }
        }

        private static DateTime GetReferenceDateCustomParameter(Parameter parameter)
        {
            // A missing key is a technical error (TechnicalException below), but a present key
            // with text that does not convert to a date is a ConceptualException that names the
            // bad string.
            if (parameter.CustomParameters.TryGetValue("reference-date", out var referenceDateStr))
            {
                if (!TypeConversionHelper.ConvertApiStringToDate(referenceDateStr, out var referenceDate))
                {
                    throw new ConceptualException(GeneralConstants.Messages.InvalidReferenceDate(referenceDateStr));
                }
                return referenceDate;
            }
            throw new TechnicalException(GenericDataExchange.Contracts.GeneralConstants.Messages.ReferenceDateMissing);

        }

        private static void EnsureReferenceDateNotSet(Parameter parameter)
        {
            if (parameter.CustomParameters.ContainsKey("reference-date"))
            {
                throw new TechnicalException(GeneralConstants.Messages.ReferenceDateMustNotBeSet);
            }
        }
        
        /// <summary>
        /// Missing DataPathList and an ApiVersion of 0 both count as version 1: ApiVersion 0 gives
        /// 1, and 3 gives 3.
        /// </summary>
        private static int ReadApiVersion(IRepository repository)
        {
            if (repository.TryGetSingularContent<DataPathList>(out var dataPathList))
            {
                var apiVersion = dataPathList.ApiVersion;
                // Zero is taken to mean the version was never set on the list.
                if (apiVersion == 0)
                {
                    apiVersion = 1;
                }
                return apiVersion;
            }
            return 1;
        }
        
        /// <summary>
        /// Collects every data path and one LugProductivity per client of each path, after the list
        /// has been narrowed to the client's preferred path. Without a DataPathList the result is
        /// an empty, valid ProductivityInfo.
        /// </summary>
        private static ProductivityInfo GetProductivityInfo(IRepository repository)
        {
            var requestItem = repository.GetSingularContent<Request>();
            var productivityInfo = new ProductivityInfo();
            if (repository.TryGetSingularContent<DataPathList>(out var dataPathList))
            {
                try
                {
                    // For a single-client request spread over several paths, this keeps only the
                    // path stored as preferred for that client. It throws when that choice cannot
                    // be made.
                    dataPathList = PlugIn.PreferredDataPaths.RemoveUnpreferredDataPaths(dataPathList);
                }
                catch (LugException lugException)
                {
                    // The failure is reported through the request's message handler and not
                    // rethrown, so the context is still built, with IsValid false and no data
                    // paths.
                    requestItem.HandleMessage(lugException.InternalMessage, false);
                    productivityInfo.IsValid = false;
                    return productivityInfo;
                }
                foreach (var dataPath in dataPathList.DataPaths)
                {
                    productivityInfo.AddDataPath(dataPath.Path);
                    // new Guid throws if a client Id is not a valid GUID string. Each entry pairs
                    // the path with the client's GUID, consultant number and client number.
                    productivityInfo.AddCentralClientGuids(dataPath.Clients.Select(centralClient => new LugProductivity {DataPath = dataPath.Path, CentralClientGuid = new Guid(centralClient.Id), ConsultantNumber = centralClient.ConsultantNumber, ClientNumber = centralClient.ClientNumber}));
                }
            }
            return productivityInfo;
        }
    }
}
