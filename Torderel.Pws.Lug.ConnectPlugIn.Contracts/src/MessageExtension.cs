/*
 * Maps a data-exchange message onto the Connect process-message model and applies it to a service
 * request. HandleMessage calls MapToProcessMessage, which hands reason and severity to the two
 * private switches. It then adds the result to the request's operation result. Unless told to
 * resume despite errors, it stops the request on errors or exceptions and marks it erroneous on
 * exceptions.
 */
using System;
using Torderel.Framework.ServiceBus;
using Torderel.Connect.Contracts.Extensions;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts
{
    [CLSCompliant(false)]
    public static class MessageExtension
    {
        /// <summary>
        /// A null request does nothing. A null message only puts the request back into processing,
        /// and only when resumeExecutionDespiteErrors is true; otherwise it is ignored.
        /// </summary>
        public static void HandleMessage(this Request currentRequest, Torderel.Pws.Lug.GenericDataExchange.Contracts.Message message, bool resumeExecutionDespiteErrors)
        {
            if(currentRequest != null)
            {
                if(message != null)
                {
                    Torderel.Connect.Contracts.Message.ProcessMessage processMessage = message.MapToProcessMessage();

                    // Messages with this Id are dropped: they are never recorded and never stop
                    // the request.
                    if(processMessage.Id != "LN02003")
                    {
                        currentRequest.GetTorderelConnectOperationResult().ProcessMessages.Add(processMessage);

                        if(!resumeExecutionDespiteErrors)
                        {
                            // Checks the original severity, not the mapped one; an attached
                            // exception stops the request whatever its severity.
                            if(message.Severity == GenericDataExchange.Contracts.MessageSeverity.Error
                               || message.Exception != null)
                            {
                                currentRequest.SetStopped(processMessage.Description);
                            }

                            // Runs after SetStopped, so an exception both stops the request and
                            // marks it erroneous.
                            if(message.Exception != null)
                            {
                                currentRequest.SetErroneous(message.Exception);
                            }
                        }
                    }
                }
                else if(resumeExecutionDespiteErrors)
                {
                    currentRequest.SetProcessing();
                }
            }
        }

        /// <summary>
        /// Copies Description and Id unchanged and converts type and severity; a null message
        /// returns null instead of throwing.
        /// </summary>
        public static Torderel.Connect.Contracts.Message.ProcessMessage MapToProcessMessage(
            this Torderel.Pws.Lug.GenericDataExchange.Contracts.Message message)
        {
            if(message == null)
            {
                return null;
            }

            return new Torderel.Connect.Contracts.Message.ProcessMessage
            {
                Description = message.Description,
                Id = message.Id,
                Reason = MapMessageTypeToReason(message.MessageType),
                Severity = MapMessageSeverityToSeverity(message.Severity)
            };
        }

        /// <summary>
        /// Database, Internal and Validation give InternalServerError, NotFound gives
        /// ResourceNotFound and Request gives BadRequest; any other value falls through to
        /// UndefinedIssue.
        /// </summary>
        private static Torderel.Connect.Contracts.Message.Reason MapMessageTypeToReason(
            GenericDataExchange.Contracts.MessageType messageType)
        {
            switch(messageType)
            {
                case GenericDataExchange.Contracts.MessageType.Database:
                case GenericDataExchange.Contracts.MessageType.Internal:
                    return Torderel.Connect.Contracts.Message.Reason.InternalServerError;
                case GenericDataExchange.Contracts.MessageType.NotFound:
                    return Torderel.Connect.Contracts.Message.Reason.ResourceNotFound;
                case GenericDataExchange.Contracts.MessageType.Request:
                    return Torderel.Connect.Contracts.Message.Reason.BadRequest;
                case GenericDataExchange.Contracts.MessageType.Validation:
                    return Torderel.Connect.Contracts.Message.Reason.InternalServerError;
            }

            return Torderel.Connect.Contracts.Message.Reason.UndefinedIssue;
        }

        /// <summary>
        /// Message becomes EXECUTE and Warning becomes WARN; every other severity falls back to
        /// INFO.
        /// </summary>
        private static Torderel.Connect.Contracts.Message.Severity MapMessageSeverityToSeverity(
            GenericDataExchange.Contracts.MessageSeverity severity)
        {
            switch(severity)
            {
                case GenericDataExchange.Contracts.MessageSeverity.Message:
                    return Torderel.Connect.Contracts.Message.Severity.EXECUTE;
                case GenericDataExchange.Contracts.MessageSeverity.Warning:
                    return Torderel.Connect.Contracts.Message.Severity.WARN;
            }

            return Torderel.Connect.Contracts.Message.Severity.INFO;
        }
    }
}
