/*
 * Builds the predefined data-exchange messages, each with a fixed Id, a text and a MessageType.
 * Methods insert their arguments into the text with the invariant culture, so the text does not
 * depend on the server's locale; properties take no input. Every call or property read constructs
 * a new Message, so a caller may change the returned object without affecting later results.
 * MessageExtension later turns the MessageType into the Connect reason: NotFound becomes
 * ResourceNotFound, Request becomes BadRequest, and Database, Internal and Validation become
 * InternalServerError. No member here sets Severity.
 */
using System;
using System.Globalization;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants
{
    [CLSCompliant(false)]
    public static class Messages
    {
        /// <summary>
        /// A null type gives a null FullName, which string.Format writes as empty text, so the
        /// message still builds; the NotFound type maps to ResourceNotFound.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message HierarchyElementNotFound(Type type) =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            {
                Id = "LN22512",
                Description =
                    string.Format(CultureInfo.InvariantCulture, "Hierarchy element of type {0} not found.", type?.FullName),
                MessageType = GenericDataExchange.Contracts.MessageType.NotFound
            };

        /// <summary>
        /// The field name is inserted as given; a null name formats as empty text.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message CannotReadExistingData(string fieldName) =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            {
                Id = "LN22513",
                Description = string.Format(CultureInfo.InvariantCulture, "Cannot read existing data of field '{0}.", fieldName),
                MessageType = GenericDataExchange.Contracts.MessageType.Database
            };

        /// <summary>
        /// Reports a client id found under more than one data path; a null clientId formats as
        /// empty text, and the Database type maps to InternalServerError.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message AmbiguousClient(string clientId) =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            {
                Id = "LN22521",
                Description =
                    string.Format(CultureInfo.InvariantCulture,
                        "The client with the id {0} was found in more than one data path. In order to determine which client to select when ambiguities of this kind occur, please ask your system administrator to configure the preferred data paths file in the application's program folder.",
                        clientId),
                MessageType = GenericDataExchange.Contracts.MessageType.Database
            };

        /// <summary>
        /// The getter body builds the object on each read, so no instance is shared between
        /// callers.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message MalformedDataPathList
        {
            get
            {
                return new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
                {
                    Id = "LN22522",
                    Description = "Malformed DataPathList structure.",
                    MessageType = GenericDataExchange.Contracts.MessageType.Database
                };
            }
        }

        /// <summary>
        /// Typed Database like the other batch messages, so a rejected batch object type reaches
        /// the caller as InternalServerError rather than BadRequest.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message InvalidBatchObjectType
        {
            get
            {
                return new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
                {
                    Id = "LN22523",
                    Description = "Batch object type is unknown or invalid.",
                    MessageType = MessageType.Database
                };
            }
        }

        /// <summary>
        /// Carries no detail about the offending list; a caller wanting more context has to add it
        /// to the returned Description.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message InvalidBatchList
        {
            get
            {
                return new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
                {
                    Id = "LN22524",
                    Description = "Batch object has invalid batch list definition",
                    MessageType = MessageType.Database
                };
            }
        }

        /// <summary>
        /// The text names ServiceBusObject; the business contracts here derive from
        /// Torderel.Connect.Contracts.ServiceBusObject.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message InvalidParentObject
        {
            get
            {
                return new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
                {
                    Id = "LN22526",
                    Description = "Internal error: Parent must be of type ServiceBusObject",
                    MessageType = MessageType.Database
                };
            }
        }

        /// <summary>
        /// Typed Database, so an unknown date type maps to InternalServerError.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message InvalidDateType
        {
            get
            {
                return new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
                {
                    Id = "LN22529",
                    Description = "Internal error: Unknown or invalid date type",
                    MessageType = MessageType.Database
                };
            }
        }

        /// <summary>
        /// The only Validation-typed message here; Validation maps to InternalServerError, not
        /// BadRequest.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message AppLocked
        {
            get
            {
                return new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
                {
                    Id = "LN22600",
                    Description = "You do not have the permission to access the application.",
                    MessageType = MessageType.Validation
                };
            }
        }

        /// <summary>
        /// Typed Request, so a bad client id maps to BadRequest; unlike InvalidClientGuid, the text
        /// does not include the offending value.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message ClientIdInvalid
        {
            get
            {
                return new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
                {
                    Id = "LN22607",
                    Description = "The client's id is not valid.",
                    MessageType = MessageType.Request
                };
            }
        }

        /// <summary>
        /// Takes the raw string, so input that could not be parsed can be reported unchanged; null
        /// formats as empty text.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message InvalidReferenceDate(string value) =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            {
                Id = "LN22608",
                Description = string.Format(CultureInfo.InvariantCulture, "The given reference date {0} is not valid.", value),
                MessageType = GenericDataExchange.Contracts.MessageType.Request
            };

        /// <summary>
        /// The guid appears inside single quotes, for example the argument abc produces: Client
        /// guid 'abc' is not valid.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message InvalidClientGuid(string guid) =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            {
                Id = "LN22615",
                Description = string.Format(CultureInfo.InvariantCulture, "Client guid '{0}' is not valid.", guid),
                MessageType = MessageType.Request
            };

        /// <summary>
        /// Expression-bodied property: the initializer runs on every read, so each read returns a
        /// new Message.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message IdNotValid =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            {
                Id = "LN22617",
                Description = "The given id is not valid.",
                MessageType = GenericDataExchange.Contracts.MessageType.Request
            };

        /// <summary>
        /// The objectId appears inside single quotes; the Request type maps to BadRequest.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message MalformedObjectId(string objectId) =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            {
                Id = "LN22619",
                Description = string.Format(CultureInfo.InvariantCulture, "The objectId '{0}' is malformed.", objectId),
                MessageType = GenericDataExchange.Contracts.MessageType.Request
            };

        /// <summary>
        /// Typed Request, so an attempt to change the date of emergence maps to BadRequest.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message DateOfEmergenceChanged =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            {
                Id = "LN22620",
                Description = "The date of emergence must not be changed.",
                MessageType = GenericDataExchange.Contracts.MessageType.Request
            };

        /// <summary>
        /// A null clientNumber formats as empty text; the Internal type maps to
        /// InternalServerError.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message NoCentralGuidForClient(int? clientNumber) =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message()
            {
                Id = "LN22624",
                Description = string.Format(CultureInfo.InvariantCulture, "No central guid found for client {0}.", clientNumber),
                MessageType = MessageType.Internal
            };

        /// <summary>
        /// The arguments are reordered for the text: IdMismatch("Client", "Employee", "5", "7")
        /// gives The ids of type Client (5) and Employee (7) mismatch.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            IdMismatch(string typeName1, string typeName2, string value1, string value2) =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            {
                Id = "LN22626",
                Description =
                    string.Format(CultureInfo.InvariantCulture, "The ids of type {0} ({1}) and {2} ({3}) mismatch.", typeName1,
                        value1, typeName2, value2),
                MessageType = MessageType.Request
            };

        /// <summary>
        /// With no format string, both dates use the invariant general pattern: month/day/year
        /// followed by 24-hour time, so even whole dates show a time part.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message ReferenceDateBeforeAccountingMonth
            (DateTime date1, DateTime date2) =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            {
                Id = "LN22627",
                Description = string.Format(CultureInfo.InvariantCulture,
                    "The reference date {0} must be later than the first possible accounting month {1}.", date1, date2),
                MessageType = MessageType.Request
            };

        /// <summary>
        /// Per its text, this applies when a reference date comes with a non-historical request;
        /// the Request type maps to BadRequest.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message ReferenceDateMustNotBeSet =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            {
                Id = "LN22629",
                Description = "The reference date must not be set since request is not historical.",
                MessageType = MessageType.Request
            };

        /// <summary>
        /// Typed Request, so a missing valid-from date maps to BadRequest.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message ValidFromDateNotSet =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            {
                Id = "LN22632",
                Description = "The valid from date is not set.",
                MessageType = MessageType.Request
            };

        /// <summary>
        /// Carries no interval value; the Request type maps to BadRequest.
        /// </summary>
        public static Torderel.Pws.Lug.GenericDataExchange.Contracts.Message InvalidPaymentInterval =>
            new Torderel.Pws.Lug.GenericDataExchange.Contracts.Message
            {
                Id = "LN22633",
                Description = "The payment interval is invalid.",
                MessageType = MessageType.Request
            };
    }
}
