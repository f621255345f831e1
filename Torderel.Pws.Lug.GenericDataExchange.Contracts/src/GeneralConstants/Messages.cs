/*
 * Catalogue of coded messages. Each member builds a Message with a fixed Id, LN225xx for general
 * failures and LN226xx for client errors, and a description formatted with the invariant culture.
 * Each also sets a MessageType category and leaves Severity at its default. Every call returns a
 * fresh instance, so the exception constructors can overwrite Severity and Exception without
 * affecting any other use. Some messages pass field names through a formatter that
 * RegisterFieldNameFormatter stores in static state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.GeneralConstants
{
	/// <summary>
	/// Represents properties of LUG error messages.
	/// </summary>
	[CLSCompliant(false)]
	[PublicAPI]
	public static class Messages
	{
		/// <summary>
		/// Null until RegisterFieldNameFormatter is called; while it is null, field names appear in
		/// messages exactly as given.
		/// </summary>
		private static Func<string, string> fieldnameFormatterDelegate;
		/// <summary>
		/// Taken only when the formatter is replaced.
		/// </summary>
		private static readonly object MessagesLockObject = new object();

		#region General exceptions

		/// <summary>
		/// WOOR Init error.
		/// </summary>
		/// <param name="errorText"></param>
		/// <returns>LN22500</returns>
		public static Message WoorInitError(string errorText)
		{
			// Only errorText varies; a null errorText is formatted as empty text, leaving "WOOR
			// Init error: ." with a blank before the period.
			return new Message()
			{
				Id = "LN22500",
				Description = string.Format(CultureInfo.InvariantCulture, "WOOR Init error: {0}.", errorText),
				MessageType = MessageType.Technical
			};
		}

		/// <summary>
		/// WOOR Deinit error.
		/// </summary>
		/// <param name="errorText"></param>
		/// <returns>LN22501</returns>
		public static Message WoorDeinitError(string errorText)
		{
			// Mirrors WoorInitError with its own code, so init and deinit failures can be told
			// apart by Id alone.
			return new Message()
			{
				Id = "LN22501",
				Description = string.Format(CultureInfo.InvariantCulture, "WOOR Deinit error: {0}.", errorText),
				MessageType = MessageType.Technical
			};
		}

		/// <summary>
		/// Field with id {0} was not found in class with id {1}.
		/// </summary>
		/// <param name="classId"></param>
		/// <param name="fieldId"></param>
		/// <returns>LN22502</returns>
		public static Message InvalidFieldId(int classId, int fieldId)
		{
			// The arguments enter the text in reverse order, fieldId filling {0} and classId {1},
			// so InvalidFieldId(5, 12) reads "Field with id 12 was not found in class with id 5."
			return new Message()
			{
				Id = "LN22502",
				Description = string.Format(CultureInfo.InvariantCulture, "Field with id {0} was not found in class with id {1}.", fieldId, classId),
				MessageType = MessageType.Technical
			};
		}

		/// <summary>
		/// The save process was not successful.
		/// </summary>
		/// <value>LN22503</value>
		public static Message SaveUnsuccessful
		{
			get
			{
				// Parameterless messages are properties, yet each read still builds a new Message,
				// so two reads never return the same object.
				return new Message()
				{
					Id = "LN22503",
					Description = "The save process was not successful.",
					MessageType = MessageType.Technical
				};
			}
		}

		/// <summary>
		/// Data transfer object could not be created.
		/// </summary>
		/// <value>LN22504</value>
		public static Message CouldNotBuildDataTransferObject
		{
			get
			{
				return new Message()
				{
					Id = "LN22504",
					Description = "Data transfer object could not be created.",
					MessageType = MessageType.Technical
				};
			}
		}

		/// <summary>
		/// The following problem occured: {0}.
		/// </summary>
		/// <param name="exception"></param>
		/// <returns>LN22505</returns>
		public static Message UnknownExceptionCause(string exception)
		{
			// The exception text is inserted as given, and unlike most messages no period follows
			// it.
			return new Message()
			{
				Id = "LN22505",
				Description = string.Format(CultureInfo.InvariantCulture, "The following problem occured: {0}", exception),
				MessageType = MessageType.Technical
			};
		}

		/// <summary>
		/// Internal Server Error: Not implemented. Message: {0}.
		/// </summary>
		/// <param name="message"></param>
		/// <returns>LN22506</returns>
		public static Message NotImplemented(string message)
		{
			return new Message()
			{
				Id = "LN22506",
				Description = string.Format(CultureInfo.InvariantCulture, "Internal Server Error: Not implemented. Message: {0}.", message),
				MessageType = MessageType.Technical
			};
		}

		/// <summary>
		/// Object could not be succesfully deleted.
		/// </summary>
		/// <value>LN22507</value>
		public static Message DeleteUnsuccessful
		{
			get
			{
				return new Message()
				{
					Id = "LN22507",
					Description = "Object could not be succesfully deleted.",
					MessageType = MessageType.Technical
				};
			}
		}

		/// <summary>
		/// No key Segment found.
		/// </summary>
		/// <value>LN22508</value>
		public static Message NoKeySegmentFound
		{
			get
			{
				return new Message()
				{
					Id = "LN22508",
					Description = "No key Segment found.",
					MessageType = MessageType.Technical
				};
			}
		}

		/// <summary>
		/// Key with more than one segment not supported.
		/// </summary>
		/// <value>LN22509</value>
		public static Message MultipleKeySegmentsNotSupported
		{
			get
			{
				return new Message()
				{
					Id = "LN22509",
					Description = "Key with more than one segment not supported.",
					MessageType = MessageType.Technical
				};
			}
		}

		/// <summary>
		/// The following C++ exception occured: {0}
		/// </summary>
		/// <param name="exceptionText"></param>
		/// <returns>LN22510</returns>
		public static Message CppException(string exceptionText)
		{
			// Technical category like the rest of this region; the text is inserted without a
			// trailing period.
			return new Message()
			{
				Id = "LN22510",
				Description = string.Format(CultureInfo.InvariantCulture, "The following C++ exception occured: {0}", exceptionText),
				MessageType = MessageType.Technical
			};
		}

		/// <summary>
		/// OwnerId not set for field {0} in class {1}.
		/// </summary>
		/// <param name="classId"></param>
		/// <param name="attriplex"></param>
		/// <returns>LN22511</returns>
		public static Message OwnerIdNotSetForConnection(int classId, string attriplex)
		{
			// attriplex fills {0} and classId fills {1}, the reverse of the parameter order.
			return new Message()
			{
				Id = "LN22511",
				Description = string.Format(CultureInfo.InvariantCulture, "OwnerId not set for field {0} in class {1}.", attriplex, classId),
				MessageType = MessageType.Technical
			};
		}

		/// <summary>
		/// Error accessing data path {0}: {1}
		/// </summary>
		/// <param name="dataPath"></param>
		/// <param name="exceptionText"></param>
		/// <returns>LN22514</returns>
		public static Message DataPathError(string dataPath, string exceptionText)
		{
			// Technical category, while CannotOpenDataPath reports a data path problem as
			// NotFound.
			return new Message()
			{
				Id = "LN22514",
				Description = string.Format(CultureInfo.InvariantCulture, "Error accessing data path {0}: {1}", dataPath, exceptionText),
				MessageType = MessageType.Technical
			};
		}

		/// <summary>
		/// The data path '{0}' could not be opened: {1}.
		/// </summary>
		/// <param name="dataPath"></param>
		/// <param name="errorText"></param>
		/// <returns>LN22515</returns>
		public static Message CannotOpenDataPath(string dataPath, string errorText)
		{
			// Classified as NotFound rather than Technical; the description quotes dataPath and
			// ends without the period its summary shows.
			return new Message()
			{
				Id = "LN22515",
				Description = string.Format(CultureInfo.InvariantCulture, "The data path '{0}' could not be opened: {1}", dataPath, errorText),
				MessageType = MessageType.NotFound
			};
		}

		/// <summary>
		/// Field with id {0} does not exist.
		/// </summary>
		/// <param name="fieldId"></param>
		/// <returns>LN22517</returns>
		public static Message InvalidFieldIdGlobal(int fieldId)
		{
			// Same wording as InvalidFieldId without a class id, under its own code.
			return new Message()
			{
				Id = "LN22517",
				Description = string.Format(CultureInfo.InvariantCulture, "Field with id {0} does not exist.", fieldId),
				MessageType = MessageType.Technical
			};
		}

		/// <summary>
		/// Element of type {0} not found.
		/// </summary>
		/// <param name="type"></param>
		/// <returns>LN22518</returns>
		public static Message PersAggNotFound(string type)
		{
			// NotFound category; the type text is inserted as given, with no quoting or
			// formatting.
			return new Message()
			{
				Id = "LN22518",
				Description = string.Format(CultureInfo.InvariantCulture, "Element of type {0} not found.", type),
				MessageType = MessageType.NotFound
			};
		}

		/// <summary>
		/// Cannot assign property {0} of type {1} with value {2} of type {3}.
		/// </summary>
		/// <param name="property"></param>
		/// <param name="value"></param>
		/// <returns>LN22519</returns>
		public static Message TypeMismatch(PropertyInfo property, object value)
		{
			// Every part tolerates nulls. A missing property gives "<unknown>" for both name and
			// type, and a null value gives "<null>" and "<unknown>". For example, property Age of
			// type Int32 with value "x" reads "Cannot assign property Age of type System.Int32
			// with value x of type System.String".
			return new Message()
			{
				Id = "LN22519",
				Description = string.Format(CultureInfo.InvariantCulture, "Cannot assign property {0} of type {1} with value {2} of type {3}",
					property?.Name ?? "<unknown>",
					property?.PropertyType.FullName ?? "<unknown>",
					value?.ToString() ?? "<null>",
					value?.GetType().FullName ?? "<unknown>"),
				MessageType = MessageType.Technical
			};
		}

		/// <summary>
		/// Field {0} was not found in object.
		/// </summary>
		/// <param name="field"></param>
		/// <returns>LN22520</returns>
		public static Message MissingField(string field)
		{
			// The field name is inserted as given and does not go through the registered
			// formatter.
			return new Message()
			{
				Id = "LN22520",
				Description = string.Format(CultureInfo.InvariantCulture, "Field {0} was not found in object.", field),
				MessageType = MessageType.Technical
			};
		}

		/// <summary>
		/// The execution context provided is invalid
		/// </summary>
		/// <value>LN22525</value>
		public static Message InvalidExecutionContext
		{
			get
			{
				// Technical category with a fixed text; nothing about the context is reported.
				return new Message()
				{
					Id = "LN22525",
					Description = "The execution context provided is invalid",
					MessageType = MessageType.Technical
				};
			}
		}

		/// <summary>
		/// Invalid or unknown business actionn '{0}'
		/// </summary>
		/// <param name="businessActionName"></param>
		/// <returns>LN22527</returns>
		public static Message UnknownBusinessAction(string businessActionName)
		{
			// The action name is quoted in the text and is neither checked nor formatted.
			return new Message()
			{
				Id = "LN22527",
				Description = string.Format(CultureInfo.InvariantCulture, "Invalid or unknown business actionn '{0}'", businessActionName),
				MessageType = MessageType.Technical
			};
		}

		/// <summary>
		/// No or more than one item of type {0} found on item heap
		/// </summary>
		/// <param name="typeName"></param>
		/// <returns>LN22528</returns>
		public static Message ItemNotOnItemHeap(string typeName)
		{
			// One message covers both zero and several matching items, and the actual count is not
			// reported.
			return new Message()
			{
				Id = "LN22528",
				Description = string.Format(CultureInfo.InvariantCulture, "No or more than one item of type {0} found on item heap", typeName),
				MessageType = MessageType.Technical
			};
		}

		#endregion

		#region client errors

		/// <summary>
		/// The data of the object '{0}' is not valid. See message list for details.
		/// </summary>
		/// <param name="typeName"></param>
		/// <returns>LN22601</returns>
		public static Message NotValid(string typeName)
		{
			// BadInput category; the text points the reader to the separate message list for
			// details.
			return new Message()
			{
				Id = "LN22601",
				Description = string.Format(CultureInfo.InvariantCulture, "The data of the object '{0}' is not valid. See message list for details.", typeName),
				MessageType = MessageType.BadInput
			};
		}

		/// <summary>
		/// One or more of the following fields could not be set: {0}.
		/// </summary>
		/// <param name="fieldNames"></param>
		/// <returns>LN22602</returns>
		public static Message OneOfFieldsCouldNotBeSet(IEnumerable<string> fieldNames)
		{
			// Null or empty names are dropped, each remaining name goes through the formatter, and
			// the rest are joined with a comma and a space. With no formatter, ["a", "", "b"]
			// gives "a, b". A null fieldNames throws from Where, and an empty list leaves nothing
			// before the final period.
			return new Message()
			{
				Id = "LN22602",
				Description = string.Format(CultureInfo.InvariantCulture, "One or more of the following fields could not be set: {0}.", string.Join(", ", fieldNames.Where(fieldName => !string.IsNullOrEmpty(fieldName)).Select(fieldName => fieldName.FieldnameFormatter()))),
				MessageType = MessageType.Conceptual
			};
		}

		/// <summary>
		/// The given historical date {0} for object {1} is not valid.
		/// </summary>
		/// <param name="typeName"></param>
		/// <param name="value"></param>
		/// <returns>LN22603</returns>
		public static Message InvalidHistDate(string typeName, string value)
		{
			// value fills {0} and typeName fills {1}, the reverse of the parameter order.
			return new Message()
			{
				Id = "LN22603",
				Description = string.Format(CultureInfo.InvariantCulture, "The given historical date {0} for object {1} is not valid.", value, typeName),
				MessageType = MessageType.Conceptual
			};
		}

		/// <summary>
		/// The field '{0}' cannot be written.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns>LN22604</returns>
		public static Message FieldIsReadOnly(string fieldName)
		{
			// Unlike FieldCouldNotBeSet and MandatoryFieldIsMissing, the name here is not passed
			// through the formatter.
			return new Message()
			{
				Id = "LN22604",
				Description = string.Format(CultureInfo.InvariantCulture, "The field '{0}' cannot be written.", fieldName),
				MessageType = MessageType.Conceptual
			};
		}

		/// <summary>
		/// The mandatory field '{0}' was not transmitted.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns>LN22605</returns>
		public static Message MandatoryFieldIsMissing(string fieldName)
		{
			// The name goes through the formatter; with none registered, a null name is formatted
			// as empty quotes, and with one registered, the delegate receives the null.
			return new Message()
			{
				Id = "LN22605",
				Description = string.Format(CultureInfo.InvariantCulture, "The mandatory field '{0}' was not transmitted.", fieldName.FieldnameFormatter()),
				MessageType = MessageType.BadInput
			};
		}

		/// <summary>
		/// One or more mandatory fields are missing.
		/// </summary>
		/// <value>LN22606</value>
		public static Message OneOrMoreMandatoryFieldsAreMissing
		{
			get
			{
				// Fixed BadInput text that names no field; MandatoryFieldIsMissing names one.
				return new Message()
				{
					Id = "LN22606",
					Description = "One or more mandatory fields are missing.",
					MessageType = MessageType.BadInput
				};
			}
		}

		/// <summary>
		/// Cannot create object of type '{0}'.
		/// </summary>
		/// <param name="typeName"></param>
		/// <returns>LN22609</returns>
		public static Message CannotCreateObject(string typeName)
		{
			// Conceptual category; this and the next three messages quote typeName as given and
			// differ only in the operation they name.
			return new Message()
			{
				Id = "LN22609",
				Description = string.Format(CultureInfo.InvariantCulture, "Cannot create object of type '{0}'.", typeName),
				MessageType = MessageType.Conceptual
			};
		}

		/// <summary>
		/// Cannot create or update object of type '{0}'.
		/// </summary>
		/// <param name="typeName"></param>
		/// <returns>LN22610</returns>
		public static Message CannotCreateOrUpdateObject(string typeName)
		{
			return new Message()
			{
				Id = "LN22610",
				Description = string.Format(CultureInfo.InvariantCulture, "Cannot create or update object of type '{0}'.", typeName),
				MessageType = MessageType.Conceptual
			};
		}

		/// <summary>
		/// Cannot read object of type '{0}'.
		/// </summary>
		/// <param name="typeName"></param>
		/// <returns>LN22611</returns>
		public static Message CannotReadObject(string typeName)
		{
			return new Message()
			{
				Id = "LN22611",
				Description = string.Format(CultureInfo.InvariantCulture, "Cannot read object of type '{0}'.", typeName),
				MessageType = MessageType.Conceptual
			};
		}

		/// <summary>
		/// Cannot add new historical entry for object '{0}'.
		/// </summary>
		/// <param name="typeName"></param>
		/// <returns>LN22612</returns>
		public static Message CannotAddHistoricalEntry(string typeName)
		{
			return new Message()
			{
				Id = "LN22612",
				Description = string.Format(CultureInfo.InvariantCulture, "Cannot add new historical entry for object '{0}'.", typeName),
				MessageType = MessageType.Conceptual
			};
		}

		/// <summary>
		/// The reference date is missing.
		/// </summary>
		/// <value>LN22613</value>
		public static Message ReferenceDateMissing
		{
			get
			{
				// BadInput category with a fixed text; nothing identifies which object lacked the
				// date.
				return new Message()
				{
					Id = "LN22613",
					Description = "The reference date is missing.",
					MessageType = MessageType.BadInput
				};
			}
		}

		/// <summary>
		/// The enum {0} is not valid.
		/// </summary>
		/// <param name="enumText"></param>
		/// <returns>LN22614</returns>
		public static Message EnumNotFound(string enumText)
		{
			// BadInput category; the enum text is inserted unquoted.
			return new Message()
			{
				Id = "LN22614",
				Description = string.Format(CultureInfo.InvariantCulture, "The enum {0} is not valid.", enumText),
				MessageType = MessageType.BadInput
			};
		}

		/// <summary>
		/// The field '{0}' could not be set.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns>LN22616</returns>
		public static Message FieldCouldNotBeSet(string fieldName)
		{
			// Uses the formatted name with the Conceptual category, while MandatoryFieldIsMissing
			// uses BadInput.
			return new Message()
			{
				Id = "LN22616",
				Description = string.Format(CultureInfo.InvariantCulture, "The field '{0}' could not be set.", fieldName.FieldnameFormatter()),
				MessageType = MessageType.Conceptual
			};
		}

		/// <summary>
		/// Not all necessary fields are transmitted.
		/// </summary>
		/// <value>LN22618</value>
		public static Message ObjectToWriteNotComplete
		{
			get
			{
				// Fixed BadInput text; unlike MandatoryFieldIsMissing it names no field.
				return new Message()
				{
					Id = "LN22618",
					Description = "Not all necessary fields are transmitted.",
					MessageType = MessageType.BadInput
				};
			}
		}

		/// <summary>
		/// No historical entries found for object '{0}'.
		/// </summary>
		/// <param name="typeName"></param>
		/// <returns>LN22621</returns>
		public static Message NoHistoricalEntriesFound(string typeName)
		{
			// Conceptual category rather than NotFound, although its text reports something
			// absent.
			return new Message()
			{
				Id = "LN22621",
				Description = string.Format(CultureInfo.InvariantCulture, "No historical entries found for object '{0}'.", typeName),
				MessageType = MessageType.Conceptual
			};
		}

		/// <summary>
		/// Could not find object of type {0} with id {1}.
		/// </summary>
		/// <param name="objectName"></param>
		/// <param name="keyId"></param>
		/// <returns>LN22622</returns>
		public static Message ObjectNotFound(string objectName, string keyId)
		{
			// Two overloads share this name with different codes. With a key it is LN22622, naming
			// the missing id; without one, LN22623 says that no object of the type exists at all.
			return new Message()
			{
				Id = "LN22622",
				Description = string.Format(CultureInfo.InvariantCulture, "Could not find object of type {0} with id {1}.", objectName, keyId),
				MessageType = MessageType.NotFound
			};
		}

		/// <summary>
		/// No objects of type {0} found in the data base.
		/// </summary>
		/// <param name="objectName"></param>
		/// <returns>LN22623</returns>
		public static Message ObjectNotFound(string objectName)
		{
			return new Message()
			{
				Id = "LN22623",
				Description = string.Format(CultureInfo.InvariantCulture, "No objects of type {0} found in the data base.", objectName),
				MessageType = MessageType.NotFound
			};
		}

		/// <summary>
		/// Could not find SpecialConnectionKey with attriplex {0}.
		/// </summary>
		/// <param name="attriplex"></param>
		/// <returns>LN22625</returns>
		public static Message InvalidSpecialConnectionKey(string attriplex)
		{
			// Conceptual category; attriplex is inserted as given.
			return new Message()
			{
				Id = "LN22625",
				Description = string.Format(CultureInfo.InvariantCulture, "Could not find SpecialConnectionKey with attriplex {0}.", attriplex),
				MessageType = MessageType.Conceptual
			};
		}

		/// <summary>
		/// The field {0} does not exist.
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns>LN22628</returns>
		public static Message FieldDoesNotExist(string fieldName)
		{
			// BadInput category; the field name is not passed through the formatter.
			return new Message()
			{
				Id = "LN22628",
				Description = string.Format(CultureInfo.InvariantCulture, "The field {0} does not exist.", fieldName),
				MessageType = MessageType.BadInput
			};
		}

		/// <summary>
		/// No object of the batch request was valid.
		/// </summary>
		/// <value>LN22630</value>
		public static Message BatchRequestNotSuccessful
		{
			get
			{
				// Fixed BadInput text that carries no per-element details.
				return new Message()
				{
					Id = "LN22630",
					Description = "No object of the batch request was valid.",
					MessageType = MessageType.BadInput
				};
			}
		}

		/// <summary>
		/// The id must not be set.
		/// </summary>
		/// <value>LN22631</value>
		public static Message IdMustNotBeSet
		{
			get
			{
				// Fixed BadInput text that names neither the object nor the id value.
				return new Message()
				{
					Id = "LN22631",
					Description = "The id must not be set.",
					MessageType = MessageType.BadInput
				};
			}
		}

		/// <summary>
		/// No items found in data path {0}.
		/// </summary>
		/// <param name="dataPath"></param>
		/// <returns>LN22632</returns>
		public static Message NoItemsFoundInDataPath(string dataPath)
		{
			// NotFound category, the per-path form of NoItemsFound.
			return new Message()
			{
				Id = "LN22632",
				Description = string.Format(CultureInfo.InvariantCulture, "No items found in data path {0}.", dataPath),
				MessageType = MessageType.NotFound
			};
		}

		/// <summary>
		/// No items found.
		/// </summary>
		/// <value>LN22633</value>
		public static Message NoItemsFound
		{
			get
			{
				return new Message()
				{
					Id = "LN22633",
					Description = "No items found.",
					MessageType = MessageType.NotFound
				};
			}
		}

		#endregion

		/// <summary>
		/// Registers the message formatter for field names.
		/// </summary>
		/// <param name="formatter">An instance of <see cref="Func{TResult}"/>, represented as lambda expression.</param>
		public static void RegisterFieldNameFormatter(Func<string, string> formatter)
		{
			// Replaces any earlier formatter, and passing null restores unformatted names.
			// Messages built afterwards use whichever delegate is current at the time they are
			// built.
			lock (MessagesLockObject)
			{
				fieldnameFormatterDelegate = formatter;
			}
		}

		/// <summary>
		/// Declared as a string extension so calls read fieldName.FieldnameFormatter(); a null name
		/// is either handed to the delegate or returned as null.
		/// </summary>
		private static string FieldnameFormatter(this string fieldName)
		{
			if (fieldnameFormatterDelegate != null)
			{
				return fieldnameFormatterDelegate(fieldName);
			}
			else
			{
				return fieldName;
			}
		}
	}
}
