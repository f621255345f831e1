using System;
using System.CodeDom.Compiler;
using System.Globalization;
using Torderel.Pws.Lug.DataExchange.Extensions;
using Torderel.Pws.PwsBasis.DxClient.Lohn.Interface;

namespace Torderel.Pws.Lug.DataExchange.ErrorMessages
{
    [GeneratedCode("Manually edited just to suppress CA", "0")]
    internal static class ErrorMessageCollection
    {
        public static ErrorMessage BaseErrorFromLoviToLug(AdditionalMessage[] additionalMessages)
        {
            return new ErrorMessage
            {
                Error = "DX10000",
                ErrorDescription = "Fehler bei der Übernahme der Daten ins Lohnprogramm.",
                ErrorUri = string.Empty,
                RequestId = string.Empty,
                AdditionalMessages = additionalMessages,
            };
        }

        public static ErrorMessage BaseErrorFromLugToLovi(AdditionalMessage[] additionalMessages)
        {
            return new ErrorMessage
            {
                Error = "DX30000",
                ErrorDescription = "Fehler beim Lesen der Daten aus dem Lohnprogramm.",
                ErrorUri = string.Empty,
                RequestId = string.Empty,
                AdditionalMessages = additionalMessages,
            };
        }

        public static AdditionalMessage EmployeeNumberNotSpecified(string[] affectedFields = null)
        {
            return new AdditionalMessage
            {
                Id = "DX10001",
                Description = "Es wurde keine Personalnummer erfasst.",
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = affectedFields,
            };
        }

        public static AdditionalMessage EmployeeNumberInvalid(string[] affectedFields = null)
        {
            return new AdditionalMessage
            {
                Id = "DX10002",
                Description = "Ungültige Personalnummer.",
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = affectedFields,
            };
        }

        public static AdditionalMessage EmployeeNumberDuplicate(string[] affectedFields = null)
        {
            return new AdditionalMessage
            {
                Id = "DX10003",
                Description = "Personalnummer mehrfach vergeben.",
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = affectedFields,
            };
        }

        public static AdditionalMessage EmployeeNumberAlreadyExists(string[] affectedFields = null)
        {
            return new AdditionalMessage
            {
                Id = "DX10004",
                Description = "Die Personalnummer ist doppelt vergeben bzw. bereits belegt.",
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = affectedFields,
            };
        }

        public static AdditionalMessage EmployeeNumberCannotBeEdited(string[] affectedFields = null)
        {
            return new AdditionalMessage
            {
                Id = "DX10005",
                Description = "Der Mitarbeiter wurde bereits ins Lohnprogramm übermittelt. Die Personalnummer kann nicht mehr geändert werden.",
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = affectedFields,
            };
        }

        public static AdditionalMessage ExceptionCaught(Exception exception)
        {
            return new AdditionalMessage
            {
                Id = "LN23200",
                Description = string.Format(CultureInfo.CurrentCulture, "Exception of type {0} caught: {1}", exception.GetType().FullName, exception.Message),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage ClientNotFound(int consultantNumber, int clientNumber)
        {
            return new AdditionalMessage
            {
                Id = "LN23201",
                Description = string.Format(CultureInfo.CurrentCulture, "Client {0}/{1} not found.", consultantNumber, clientNumber),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage UnknownResource(string resourceName)
        {
            return new AdditionalMessage
            {
                Id = "LN23202",
                Description = string.Format(CultureInfo.CurrentCulture, "Unknown resource {0}.", resourceName),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage EmployeeNotFound(int employeeNumber)
        {
            return new AdditionalMessage
            {
                Id = "LN23204",
                Description = string.Format(CultureInfo.CurrentCulture, "Employee with number {0} not found.", employeeNumber),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage NoFreePersonnelNumbersLeft()
        {
            return new AdditionalMessage
            {
                Id = "LN23205",
                Description = "No free personnel numbers available.",
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage InvalidId(string id)
        {
            return new AdditionalMessage
            {
                Id = "LN23206",
                Description = string.Format(CultureInfo.CurrentCulture, "Object id '{0}' is invalid.", id),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage EmployeeNumbersDoNotMatch(string guid)
        {
            return new AdditionalMessage
            {
                Id = "LN23207",
                Description = string.Format(CultureInfo.CurrentCulture, "Personnel number is invalid or does not match for employee with guid {0}.", guid),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage EmployeeGuidDoesNotMatch(string guid)
        {
            return new AdditionalMessage
            {
                Id = "LN23208",
                Description = string.Format(CultureInfo.CurrentCulture, "Employee guid {0} does not match.", guid),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage PersonnelNumberNotSpecified()
        {
            return new AdditionalMessage
            {
                Id = "LN23209",
                Description = "Personnel number not specified.",
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage DateOfCommencementOfEmploymentNotSpecified(int personnelNumber)
        {
            return new AdditionalMessage
            {
                Id = "LN23210",
                Description = string.Format(CultureInfo.InvariantCulture, "Date of commencement of employment for employee {0} not specified.", personnelNumber),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage DateOfCommencementOfEmploymentNotSpecified(string personnelNumber)
        {
            return new AdditionalMessage
            {
                Id = "LN23211",
                Description = string.Format(CultureInfo.InvariantCulture, "Date of commencement of employment for employee {0} not specified.", personnelNumber),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage InstantRegistrationIdNotSpecified(int personnelNumber)
        {
            return new AdditionalMessage
            {
                Id = "LN23212",
                Description = string.Format(CultureInfo.InvariantCulture, "Instant registration id for employee {0} not specified.", personnelNumber),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage InstantRegistrationIdNotSpecified(string personnelNumber)
        {
            return new AdditionalMessage
            {
                Id = "LN23213",
                Description = string.Format(CultureInfo.InvariantCulture, "Instant registration id for employee {0} not specified.", personnelNumber),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage DateOfInstantRegistrationNotSpecified(string personnelNumber)
        {
            return new AdditionalMessage
            {
                Id = "LN23214",
                Description = string.Format(CultureInfo.InvariantCulture, "Date of instant registration for employee {0} not specified.", personnelNumber),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage InvalidCountry(string id)
        {
            return new AdditionalMessage
            {
                Id = "LN23215",
                Description = string.Format(CultureInfo.InvariantCulture, "Country with id {0} does not exist.", id),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage CouldNotSetBusinessUnit(int id)
        {
            return new AdditionalMessage
            {
                Id = "LN23216",
                Description = string.Format(CultureInfo.InvariantCulture, "Could not set business unit with id {0}.", id),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage InvalidValueForField(string fieldName)
        {
            return new AdditionalMessage
            {
                Id = "LN23217",
                Description = string.Format(CultureInfo.CurrentCulture, "Invalid value provided for field {0}.", fieldName),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }

        public static AdditionalMessage MappingFromLugToLoviFailed(string fieldName, string[] affectedFields = null)
        {
            return new AdditionalMessage
            {
                Id = "DX30001",
                Description = string.Format(CultureInfo.CurrentCulture, "Das Feld {0} besitzt einen Wert außerhalb des abgleichbaren Wertebereichs. Bitte passen Sie die Daten im Lohnprogramm an.", fieldName),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = affectedFields,
            };
        }

        public static AdditionalMessage ErrorAtEmployeeWithEmployeeNumber(string persNr)
        {
            return new AdditionalMessage
            {
                Id = "DX30002",
                Description = string.Format(CultureInfo.CurrentCulture, "Fehler beim Mitarbeiter mit der Nummer {0}", persNr),
                Severity = MessageSeverity.Error.ConvertMessageSeverityToString(),
                HelpUri = string.Empty,
                AffectedFields = null,
            };
        }
    }
}
