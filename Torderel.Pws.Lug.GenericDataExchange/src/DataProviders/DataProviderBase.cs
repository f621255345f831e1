/*
 * Runs one data transfer request for a concrete provider and reads the values of the target
 * business object from the native payroll engine. Execute hands the work to ExecuteInternal
 * through LugEnvironment.ExecuteInStaModel. ExecuteInternal stores the execution context, chooses
 * the data paths, initializes the thread and calls PreExecute, DoExecute for each opened path,
 * then PostExecute. Every failure is turned into a message, passed through OnCreateMessage and
 * given to the context. CreateDataTransferObject fills the target type by reflection: each
 * decorated property gets a field id, GetApiValueByFieldId picks a lookup by how the attribute is
 * nested, and ConvertToPrimitiveType reduces the native value to a plain type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.GenericDataExchange.DataProviders
{
	/// <summary>
	///     Base for every data provider implementation.
	/// </summary>
	/// <remarks>
	///     <para>
	///         A data provider is inserted into the <see cref="BusinessObjectHierarchy" /> by an
	///         execution context. An instance of such a data provider implements the business
	///         logic to process a data transfer request. In addition to that, an implementation
	///         must override the method <see cref="DoExecute" /> to read the data from the
	///         module api and fill the <see cref="TargetElement" /> of the inserted
	///         <see cref="BusinessObjectHierarchy" />.
	///     </para>
	/// </remarks>
	internal abstract class DataProviderBase
		: IDataProvider
	{
		/// <summary>
		/// Path now being processed, set in ExecuteInternal before any path is opened. After an
		/// exception from the multi-path loop it still holds the path that failed, which the
		/// TaskExecutionException handler puts in its message.
		/// </summary>
		private string currentDataPath;

		/// <summary>
		///     Initializes a new instance of the <see cref="DataProviderBase" /> class.
		/// </summary>
		/// <param name="lugEnvironment">Lug environment instance.</param>
		protected DataProviderBase(ILugEnvironment lugEnvironment)
		{
			LugEnvironmentService = lugEnvironment;
		}

		/// <summary>
		///     Gets a reference to the lug environment service.
		/// </summary>
		protected ILugEnvironment LugEnvironmentService { get; }


		/// <summary>
		///     Gets the <see cref="IExecutionContext" /> instance provided by the execution
		///     host.
		/// </summary>
		protected ExecutionContext ExecutionContext { get; private set; }

		/// <summary>
		///     Gets the metadata root node for the whole stim meta data of the current lug call.
		/// </summary>
		protected static StimMetaGroup StimMetadata => LugEnvironment.StimMetadata;

		/// <summary>
		///     Handles the message locally via <see cref="IMessageHandler" />.
		/// </summary>
		/// <remarks>
		///     <para>
		///         <see cref="MessageSeverity" /> is ignored and forces the severity to
		///         <see cref="MessageSeverity.Error" />. Pending messages are passed on first.
		///     </para>
		/// </remarks>
		/// <param name="message">The message from the app api.</param>
		protected void HandleError(Message message)
		{
			if (message != null)
			{
				// Messages already waiting in the environment are delivered before the error, so
				// the caller receives them in the order they arose.
				var messages = LugEnvironment.ExtractMessagesFromMessageList(OnCreateMessage);

				// ExecutionContext stays null until SetExecutionContextImplementation succeeds;
				// until then every message is dropped.
				ExecutionContext?.HandleMessages(messages);

				// The severity is set before OnCreateMessage, so an extension sees the final
				// severity when it rewrites or suppresses the message.
				message.Severity = MessageSeverity.Error;
				message = OnCreateMessage(message);
				// A null result from OnCreateMessage means the message was suppressed and nothing
				// is delivered.
				if (message != null)
				{
					ExecutionContext?.HandleMessage(message);
				}
			}
		}

		/// <summary>
		///     Handles the message locally via <see cref="IMessageHandler" />.
		/// </summary>
		/// <remarks>
		///     <para>
		///         <see cref="MessageSeverity" /> is ignored and forces the severity to
		///         <see cref="MessageSeverity.Error" />.
		///     </para>
		/// </remarks>
		/// <param name="exception">The exception containing the message.</param>
		protected void HandleError(LugException exception)
		{
			// An exception without an InternalMessage is ignored entirely, and pending messages
			// are not flushed in that case.
			if (exception?.InternalMessage == null)
			{
				return;
			}

			var messages = LugEnvironment.ExtractMessagesFromMessageList(OnCreateMessage);

			ExecutionContext?.HandleMessages(messages);

			exception.InternalMessage.Severity = MessageSeverity.Error;
			// The exception is attached to its own message so the handler gets the text and the
			// exception together.
			exception.InternalMessage.Exception = exception;
			var errorChild = OnCreateMessage(exception.InternalMessage);
			if (errorChild != null)
			{
				ExecutionContext?.HandleMessage(errorChild);
			}
		}

		/// <summary>
		///     Handles the native Lug exceptions locally via <see cref="IMessageHandler" />.
		/// </summary>
		/// <remarks>
		///     <para>
		///         <see cref="MessageSeverity" /> is ignored and forces the severity to
		///         <see cref="MessageSeverity.Error" />.
		///     </para>
		/// </remarks>
		/// <param name="exception">The exception containing the message.</param>
		protected void HandleError(NativeLugException exception)
		{
			if (exception == null)
			{
				return;
			}

			var messages = LugEnvironment.ExtractMessagesFromMessageList(OnCreateMessage);

			ExecutionContext?.HandleMessages(messages);

			// Placeholders are filled out of argument order: Reason is {0}, ErrorDate {1},
			// ErrorText {2}, Method {3}, SourceClass {4}, SourceFile {5}. The text therefore reads
			// date, then file, class and method. The invariant culture keeps the date format
			// independent of the thread culture.
			var message
				= GeneralConstants.Messages.CppException(
					string.Format(CultureInfo.InvariantCulture,
						"Native Exception cought at {1} in {5} {4} {3}: \nReason: {0} \nMessage: {2} \n",
						exception.Reason, exception.ErrorDate, exception.ErrorText,
						exception.Method, exception.SourceClass, exception.SourceFile));
			message.Severity = MessageSeverity.Error;
			message.Exception = exception;
			message = OnCreateMessage(message);
			if (message != null)
			{
				ExecutionContext?.HandleMessage(message);
			}
		}

		/// <summary>
		///     Handles the message locally via <see cref="IMessageHandler" />.
		/// </summary>
		/// <remarks>
		///     <para>
		///         <see cref="MessageSeverity" /> is ignored and forces the severity to
		///         <see cref="MessageSeverity.Information" />.
		///     </para>
		/// </remarks>
		/// <param name="message">The message from the app api.</param>
		protected void HandleMessage(Message message)
		{
			if (message != null)
			{
				// Unlike HandleError, this does not flush pending environment messages first.
				message.Severity = MessageSeverity.Information;
				message = OnCreateMessage(message);
				if (message != null)
				{
					// The exception is detached only while the handler runs and is put back
					// afterwards. The handler sees a plain information message, while the caller's
					// message object keeps its exception.
					var exception = message.Exception;
					message.Exception = null;
					ExecutionContext?.HandleMessage(message);
					message.Exception = exception;
				}
			}
		}

		/// <summary>
		///     Handles the message locally via <see cref="IMessageHandler" />.
		/// </summary>
		/// <remarks>
		///     <para>
		///         <see cref="MessageSeverity" /> is ignored and forces the severity to
		///         <see cref="MessageSeverity.Warning" />.
		///     </para>
		/// </remarks>
		/// <param name="message">The message from the app api.</param>
		protected void HandleWarning(Message message)
		{
			if (message != null)
			{
				message.Severity = MessageSeverity.Warning;
				message = OnCreateMessage(message);
				if (message != null)
				{
					var exception = message.Exception;
					message.Exception = null;
					ExecutionContext?.HandleMessage(message);
					message.Exception = exception;
				}
			}
		}

		/// <summary>
		/// Returns false with no message when CheckAppLock refuses; any exception from the two
		/// calls becomes a WoorInitError message instead. It runs after the execution context is
		/// set, so that message can be delivered.
		/// </summary>
		private bool Initialize()
		{
			try
			{
				if (!LugEnvironmentService.CheckAppLock())
				{
					return false;
				}

				// Paired with ShutdownThread in Deinitialize.
				LugEnvironmentService.InitializeThread();
			}
			catch (Exception ex)
			{
				HandleError(GeneralConstants.Messages.WoorInitError(ex.Message));
				return false;
			}

			return true;
		}

		public void Execute(IExecutionContext executionContext)
		{
			// ExecuteInternal, and so every provider hook, runs only inside the delegate given to
			// ExecuteInStaModel.
			LugEnvironment.ExecuteInStaModel(() => { ExecuteInternal(executionContext); });
		}

		/// <summary>
		///     Sets the <see cref="IExecutionContext" /> instance provided by the execution
		///     host.
		/// </summary>
		/// <remarks>
		///     <para>
		///         The execution context contains information about the caller.
		///     </para>
		/// </remarks>
		/// <param name="executionContext">The application execution context.</param>
		private bool SetExecutionContextImplementation(IExecutionContext executionContext)
		{
			if (executionContext == null)
			{
				return false;
			}

			// The concrete ExecutionContext is required because the code below uses its members
			// (ItemHeap, CielMainService, ExtensionsFacade, ProductivityInfo).
			ExecutionContext = executionContext as ExecutionContext;
			if (ExecutionContext == null)
			{
				// HandleError cannot be used here because ExecutionContext is null, so the
				// rejection goes straight to the caller's MessageHandler delegate, if there is
				// one.
				executionContext.MessageHandler?.Invoke(
					GeneralConstants.Messages.InvalidExecutionContext, false);
				return false;
			}

			return true;
		}

		private void ExecuteInternal(IExecutionContext executionContext)
		{
			if (!SetExecutionContextImplementation(executionContext))
			{
				return;
			}

			// The path mode is chosen from the count. For ["A","B"] the loop below tries each
			// path. For ["A"] the single path A is used. For an empty list the service's active
			// data path is used.
			var hasMultipleDataPaths = false;
			var dataPaths = ExecutionContext.ProductivityInfo.DataPaths;

			if (dataPaths.Any())
			{
				if (dataPaths.Count > 1)
				{
					hasMultipleDataPaths = true;
				}
				else
				{
					//Exactly one datapath
					currentDataPath = dataPaths[0];
				}
			}
			else
			{
				currentDataPath = LugEnvironmentService.RetrieveActiveDataPath();
			}

			// The trace scope carries the runtime type name, so traces show the concrete provider
			// and not this base class.
			using (new TraceScope(RttOpCodes.LugConnectPlugInComponent
				.LugConnectPlugInBusinessModule.ExecuteBusinessSubject, GetType().Name))
			{
				// Deinitialize is handed to the lifetime manager only after Initialize succeeded,
				// so a failed initialization never reaches ShutdownThread.
				if (!Initialize())
				{
					return;
				}

				using (new WrapperLifetimeManager(Deinitialize))
				{
					LugEnvironment.WaitForPendingCalls();

					try
					{
						// PreExecute runs once for all paths, before the first path is opened.
						PreExecute();

						var effectivePersonsFound = false;

						if (hasMultipleDataPaths)
						{
							effectivePersonsFound = false;

							foreach (var dataPath in dataPaths)
							{
								currentDataPath = dataPath;
								// A path that cannot be opened yields only an information message,
								// and the loop goes on with the next path.
								if (LugEnvironmentService.TryOpenDataPath(currentDataPath,
									out var errorMessage))
								{
									using (BaseDataProtocolHandler baseDaProtocolHandler
										= new BaseDataProtocolHandler())
									using (new WrapperLifetimeManager())
									{
										try
										{
											DoExecute();
											// Set once any path's DoExecute finishes without an
											// exception; later not-found paths do not reset it.
											effectivePersonsFound = true;
										}
										//Not found exceptions do not throw an error when there are multiple datapaths.
										catch (ConceptualException exception)
										{
											// Only the not-found case is downgraded, matched by
											// message Id; the empty string is passed only to
											// obtain that Id. Any other conceptual error leaves
											// the loop, skips the remaining paths and PostExecute,
											// and goes to the outer handlers.
											if (exception.InternalMessage.Id
												!= GeneralConstants.Messages.ObjectNotFound(string.Empty).Id)
											{
												throw;
											}
											HandleMessage(
												GeneralConstants.Messages.NoItemsFoundInDataPath(currentDataPath));
										}
									}

									// Each successfully opened path is closed before the next one
									// is tried.
									LugEnvironmentService.CloseDataPath();
								}
								else
								{
									HandleMessage(
										GeneralConstants.Messages.CannotOpenDataPath(currentDataPath, errorMessage));
								}
							}

							// For paths A and B that both end in not-found, the caller gets two
							// information messages and then this single error. The error is also
							// raised when no path could be opened at all.
							if (!effectivePersonsFound)
							{
								//only one error message with no items found when multiple datapaths
								HandleError(GeneralConstants.Messages.NoItemsFound);
							}
						}
						else
						{
							// In single-path mode opening is not guarded, and a not-found
							// exception is not downgraded; both go to the handlers below as
							// errors.
							LugEnvironmentService.OpenDataPath(currentDataPath);

							using (BaseDataProtocolHandler baseDaProtocolHandler = new BaseDataProtocolHandler())
							using (new WrapperLifetimeManager())
							{
								DoExecute();
							}

							LugEnvironmentService.CloseDataPath();
						}

						// Runs only when every path was processed without an exception escaping.
						PostExecute();
					}
					catch (LugException exception)
					{
						HandleError(exception);
					}
					catch (NativeLugException nativeLugException)
					{
						HandleError(nativeLugException);
					}
					catch (NotImplementedException exception)
					{
						HandleError(GeneralConstants.Messages.NotImplemented(exception.Message));
					}
					catch (TaskExecutionException exception)
					{
						// The message names currentDataPath, which is the path active when the
						// exception was raised.
						HandleError(GeneralConstants.Messages.DataPathError(currentDataPath, exception.Message));
					}
					catch (Exception exception)
					{
						HandleError(GeneralConstants.Messages.UnknownExceptionCause(exception.Message));
					}
					finally
					{
						// Runs on success and on failure, so messages collected during DoExecute
						// are never lost, and FinishCurrentCall always ends the call.
						var messages = LugEnvironment.ExtractMessagesFromMessageList(OnCreateMessage);

						ExecutionContext?.HandleMessages(messages);

						LugEnvironment.FinishCurrentCall();
					}
				}
			}
		}

		/// <summary>
		///     Deinitializes this data provider.
		/// </summary>
		private void Deinitialize()
		{
			try
			{
				// Shutdown failures are reported as messages instead of being thrown out of the
				// dispose path.
				LugEnvironmentService.ShutdownThread();
			}
			catch (Exception exception)
			{
				HandleError(GeneralConstants.Messages.WoorDeinitError(exception.Message));
			}
		}

		private Message OnCreateMessage(Message message)
		{
			// Without a context the message is returned unchanged. With a context but no
			// ExtensionsFacade the result is null, so the message is suppressed. Otherwise the
			// facade may replace it or suppress it.
			return ExecutionContext != null ? ExecutionContext.ExtensionsFacade?.OnCreateMessage(message) : message;
		}

		/// <summary>
		///     Builds a data transfer object which inherits from <see cref="DataTransferObject" />
		///     filled with the results of the current LUG server call.
		/// </summary>
		/// <remarks>
		///     <para>
		///         The data transfer object is an instance of the
		///         <see cref="BusinessObjectHierarchyElement.DataType" /> specified inside the
		///         <see cref="TargetElement" /> of the current
		///         <see cref="IExecutionContext.BusinessObjectHierarchy" />. It is filled with
		///         attributes of derived classes following the rules of the
		///         <see cref="LugFieldInfoAttribute" /> of the decorated properties.
		///     </para>
		/// </remarks>
		/// <returns>The data transfer object.</returns>
		internal static object CreateDataTransferObject(ExecutionContext executionContext)
		{
			// Static and driven only by the given context. It returns null when the target element
			// declares no data type.
			var dataType = executionContext.BusinessObjectHierarchy.GetTargetElement().DataType;
			if (dataType == null)
			{
				return null;
			}

			object targetObject;

			try
			{
				// Any constructor failure, for example a type without a public parameterless
				// constructor, becomes CouldNotBuildDataTransferObject, and the original exception
				// is not kept.
				targetObject = Activator.CreateInstance(dataType);
			}
			catch (Exception)
			{
				throw new TechnicalException(GeneralConstants.Messages.CouldNotBuildDataTransferObject);
			}

			// An attribute on the type itself marks the key field; its value, turned into text,
			// becomes the object's Id.
			var keyFieldInfoAttribute = LugEnvironment.LugFieldInfoProvider
				.GetLugFieldInfoAttribute(dataType);
			if (keyFieldInfoAttribute != null)
			{
				var keyFieldId
					= keyFieldInfoAttribute.GetFieldIdForRequestMode(executionContext.ExecutionMode);
				var keyFieldValue = GetApiValueByFieldId(executionContext,
					keyFieldId);
				string keyValueStr;
				// Both date forms produced by ConvertToPrimitiveType are formatted by
				// ConvertDateTimeToApiString. A custom date is converted back to DateTime first,
				// so the Id format does not depend on whether a custom date handler is registered.
				if (keyFieldValue is DateTime dateTimeValue)
				{
					keyValueStr
						= TypeConversionHelper.ConvertDateTimeToApiString(dateTimeValue);
				}
				else if (TypeConversionHelper.CustomDateTypeHandler != null && keyFieldValue != null &&
					keyFieldValue.GetType() == TypeConversionHelper.CustomDateTypeHandler.CustomDateType)
				{
					keyValueStr = TypeConversionHelper.ConvertDateTimeToApiString(
						TypeConversionHelper.CustomDateTypeHandler.FromCustomDate(keyFieldValue));
				}
				else
				{
					// A missing key value gives SetId a null Id.
					keyValueStr = keyFieldValue?.ToString();
				}
				targetObject.SetId(keyValueStr);
			}

			// Every public property is visited; properties without a field info attribute are
			// skipped in SetValueForProperty.
			foreach (var prop in dataType.GetProperties())
			{
				SetValueForProperty(prop, executionContext, targetObject);
			}

			return targetObject;
		}

		private static void SetValueForProperty(PropertyInfo prop
			, ExecutionContext executionContext, object targetObject)
		{
			var fieldInfoAttribute = LugEnvironment.LugFieldInfoProvider
				.GetLugFieldInfoAttribute(prop);
			if (fieldInfoAttribute != null)
			{
				var fieldId
					= fieldInfoAttribute.GetFieldIdForRequestMode(executionContext.ExecutionMode);
				// The field id depends on the execution mode, so one property can map to different
				// engine fields per mode.
				var value = GetApiValueByFieldId(executionContext, fieldId);
				//Client settings can lead to a different value.
				value = executionContext.ExtensionsFacade.OnSetProperty(targetObject.GetType(), fieldId, value);
				try
				{
					// A value whose runtime type does not fit the property, such as a long for a
					// string property, raises ArgumentException and is reported as TypeMismatch.
					prop.SetValue(targetObject, value);
				}
				catch (ArgumentException)
				{
					throw new TechnicalException(
						GeneralConstants.Messages.TypeMismatch(prop, value));
				}
			}
		}

		private static object GetApiValueByFieldId(ExecutionContext executionContext
			, int fieldId)
		{
			object apiValue;

			// The lookup follows the nesting of the metadata. If the owner is a hist attribute,
			// the hist read is used. If only the owner's owner is, the connection-in-hist read is
			// used. Otherwise the plain read is used. The owner is checked first, so it wins when
			// both levels are hist.
			var stimAttribute = StimMetadata.FindAttributeByFieldId(fieldId);

			var ownerAttribute = stimAttribute.GetOwnerAttribute();
			var ownerOwnerAttribute = ownerAttribute?.GetOwnerAttribute();

			if (ownerAttribute != null && ownerAttribute.AttributeType == StimMetaAttribute.EAttributeType.eHist)
			{
				apiValue = ApiValueForHistAttribute(executionContext, fieldId,
					ownerAttribute, stimAttribute);
			}
			else if (ownerOwnerAttribute != null &&
				ownerOwnerAttribute.AttributeType == StimMetaAttribute.EAttributeType.eHist)
			{
				apiValue = ApiValueForConnectionInHistAttribute(executionContext, fieldId,
					ownerOwnerAttribute, ownerAttribute, stimAttribute);
			}
			else
			{
				apiValue = ApiValueForNonHistAttribute(executionContext, fieldId,
					stimAttribute, ownerAttribute);
			}

			//check client settings
			if (IsEnum(stimAttribute))
			{
				// For enum attributes the value must already be a string, which
				// ConvertToPrimitiveType yields for enumerations. The client setting is looked up
				// by the target class id and the field id.
				int classId = executionContext.BusinessObjectHierarchy.GetTargetElement().MetaPersAgg.ClassId;
				apiValue = executionContext.ExtensionsFacade.GetEnumLikeClientSetting(classId, stimAttribute.FieldId,
					(string) apiValue);

				//Enumeration values without user-client setting: e.g. EkOlku '' is not found in the Api
				apiValue = apiValue == null
					? null
					: EnumConversion.ConvToApi(apiValue.ToString(), stimAttribute.AttributeClassId);
			}

			return apiValue;
		}

		private static object ApiValueForConnectionInHistAttribute(ExecutionContext executionContext
			, int fieldId, StimMetaAttribute ownerOwnerAttribute, StimMetaAttribute ownerAttribute
			, StimMetaAttribute stimAttribute)
		{
			var ownerOwnerAttriplex = ownerOwnerAttribute.Attriplex;
			var ownerAttriplex = ownerAttribute.Attriplex;

			// The owner's owner is the hist attribute read at the billing date. The inner path
			// joins the attribute and its owner: stim "X" with owner "Y" gives "X von Y".
			var ownerAttributeInfo = CDLCIEL_AttributeInfo.CreateInstance(ownerOwnerAttriplex);

			var attriplex = string.Format(CultureInfo.InvariantCulture, "{0} von {1}",
				stimAttribute.Attriplex, ownerAttriplex);

			var attributeInfo = CDLCIEL_AttributeInfo.CreateInstance(attriplex);

			// Only the month and year of ReferenceDate are used; the day is ignored.
			var billingDate = Abrechnungsdatum.CreateInstance(
				(ushort) executionContext.ReferenceDate.Month,
				(ushort) executionContext.ReferenceDate.Year);

			var attriplexRoot = stimAttribute.AttriplexRoot;
			// An attribute without its own root falls back to its owner's root.
			if (string.IsNullOrEmpty(attriplexRoot))
			{
				attriplexRoot = stimAttribute.GetOwnerAttribute().AttriplexRoot;
			}

			var hierarchyElement = executionContext.BusinessObjectHierarchy
				.GetHierarchyElementByName(attriplexRoot);

			//The referenced objects could be deleted, so PersAggHandle is Null
			if (hierarchyElement.PersAggHandleIsEmpty)
			{
				// A missing handle yields null instead of an error, so properties of deleted
				// referenced objects stay empty.
				return null;
			}

			var handle = hierarchyElement.PersAggHandle;

			// Any status other than WRAP_CIEL_OK is reported as an invalid field id for the target
			// class, and the read stops.
			if (executionContext.CielMainService
					.GetHistAttribute(handle, ownerAttributeInfo, billingDate
						, attributeInfo, out OMDataType dataType)
				!= CIELDefines.WRAP_CIEL_OK)
			{
				throw new TechnicalException(GeneralConstants.Messages.InvalidFieldId(
					executionContext.BusinessObjectHierarchy.GetTargetElement().MetaPersAgg.ClassId, fieldId));
			}

			return ConvertToPrimitiveType(dataType);
		}

		private static object ApiValueForNonHistAttribute(ExecutionContext executionContext, int fieldId
			, StimMetaAttribute stimAttribute, StimMetaAttribute ownerAttribute)
		{
			var attriplex = stimAttribute.Attriplex;

			if (ownerAttribute != null)
			{
				// With an owner the path becomes "attribute von owner"; without one the bare
				// attriplex is used.
				attriplex = attriplex + " von " + ownerAttribute.Attriplex;
			}

			var attriplexRoot = stimAttribute.AttriplexRoot;
			if (string.IsNullOrEmpty(attriplexRoot))
			{
				attriplexRoot = stimAttribute.GetOwnerAttribute().AttriplexRoot;
			}

			var hierarchyElement = executionContext.BusinessObjectHierarchy
				.GetHierarchyElementByName(attriplexRoot);

			//The referenced objects could be deleted, so PersAggHandle is Null
			if (hierarchyElement.PersAggHandleIsEmpty)
			{
				return null;
			}

			var handle = hierarchyElement.PersAggHandle;

			if (executionContext.CielMainService.GetAttribute(handle
				, attriplex, out OMDataType dataType) != CIELDefines.WRAP_CIEL_OK)
			{
				throw new TechnicalException(GeneralConstants.Messages.InvalidFieldId(
					executionContext.BusinessObjectHierarchy.GetTargetElement().MetaPersAgg.ClassId, fieldId));
			}

			return ConvertToPrimitiveType(dataType);
		}

		private static object ApiValueForHistAttribute(ExecutionContext executionContext, int fieldId
			, StimMetaAttribute ownerAttribute, StimMetaAttribute stimAttribute)
		{
			var ownerAttributeInfo = CDLCIEL_AttributeInfo.CreateInstance(ownerAttribute.Attriplex);
			var attributeInfo = CDLCIEL_AttributeInfo.CreateInstance(stimAttribute.Attriplex);

			var billingDate = Abrechnungsdatum.CreateInstance(
				(ushort) executionContext.ReferenceDate.Month,
				(ushort) executionContext.ReferenceDate.Year);

			// Unlike the other two reads, this one uses the attribute's own root with no fallback
			// to the owner's root.
			var hierarchyElement = executionContext.BusinessObjectHierarchy
				.GetHierarchyElementByName(stimAttribute.AttriplexRoot);

			//The referenced objects could be deleted, so PersAggHandle is Null
			if (hierarchyElement.PersAggHandleIsEmpty)
			{
				return null;
			}
			if (executionContext.CielMainService.GetHistAttribute(hierarchyElement.PersAggHandle
			, ownerAttributeInfo, billingDate, attributeInfo
			, out OMDataType dataType)
		!= CIELDefines.WRAP_CIEL_OK)
			{
				throw new TechnicalException(GeneralConstants.Messages.InvalidFieldId(
					executionContext.BusinessObjectHierarchy.GetTargetElement().MetaPersAgg.ClassId, fieldId));
			}

			return ConvertToPrimitiveType(dataType);
		}

		private static object ConvertToPrimitiveType(OMDataType dataType)
		{
			// Null or undefined native values always map to null before any type test.
			if ((dataType == null) || !dataType.IsDefined())
			{
				return null;
			}

			//order is important as ObjectId and String derive both from OMObject
			if (OMObjectId.IsOfType(dataType))
			{
				return OMObjectId.Upcast(dataType).ConvToSQL();
			}

			if (DTString.IsOfType(dataType))
			{
				return DTString.Upcast(dataType).Value();
			}

			//first try to access this value than handle the other enumerations
			if (OMEnumeration.IsOfType(dataType))
			{
				// Enumerations come back as their local output text with surrounding blanks
				// trimmed, because GetApiValueByFieldId casts them to string for the client
				// setting lookup.
				dataType.ConvToOFL(out var value, TLOutputFormat.EDevice.eLCL);
				return value.Trim();
			}

			if (DTLong.IsOfType(dataType))
			{
				return DTLong.Upcast(dataType).Value();
			}

			if (DTShort.IsOfType(dataType))
			{
				return DTShort.Upcast(dataType).Value();
			}

			if (Wahrheit.IsOfType(dataType))
			{
				var value = Wahrheit.Upcast(dataType).Value();
				// Only 'J' or 'j' gives true; every other character gives false.
				if (value == 'J' || value == 'j')
				{
					return true;
				}

				return false;
			}

			if (Schalter.IsOfType(dataType))
			{
				var value = Schalter.Upcast(dataType).Value();
				// 'X', 'x' or the character with code 1 give true; for example a blank gives
				// false.
				switch ((int)value)
				{
					case 'X':
					case 'x':
					case 1:
						return true;
					default:
						return false;
				}
			}

			if (DTChar.IsOfType(dataType))
			{
				return DTChar.Upcast(dataType).Value();
			}

			if (Abrechnungsdatum.IsOfType(dataType))
			{
				if (dataType.IsDefined())
				{
					// Returned as an API string, not as a date object.
					return TypeConversionHelper.ConvertMonthOfEmergenceToApiString(
						Abrechnungsdatum.Upcast(dataType).Value());
				}

				return null;
			}

			if (DTDate.IsOfType(dataType))
			{
				if (dataType.IsDefined())
				{
					// When a custom date handler is registered the result is its custom type,
					// otherwise a DateTime; CreateDataTransferObject accepts both for keys.
					if (TypeConversionHelper.CustomDateTypeHandler != null)
					{
						return TypeConversionHelper.CustomDateTypeHandler.ToCustomDate(
							DTDate.Upcast(dataType).Value());
					}
					return DTDate.Upcast(dataType).Value();
				}

				return null;
			}

			if (DTDecimal.IsOfType(dataType))
			{
				return DTDecimal.Upcast(dataType).Value();
			}

			// Any other type falls back to its local output text, which is not trimmed, unlike
			// enumerations.
			dataType.ConvToOFL(out var v, TLOutputFormat.EDevice.eLCL);
			return v;
		}

		private static bool IsEnum(StimMetaAttribute stimAttribute)
		{
			// A short field id of -1 means the attribute has no enum short field.
			return stimAttribute.EnumShortFieldId != -1;
		}

		protected void StoreResultsOnItemHeap(IEnumerable<object> resultList)
		{
			// A null list is ignored. Items are stored one by one, which needs ExecutionContext,
			// so this works only during execution, for example from DoExecute.
			if (resultList == null)
			{
				return;
			}

			foreach (var item in resultList)
			{
				ExecutionContext.ItemHeap.PutItem(item);
			}
		}

		/// <summary>
		///     Starts the execution of this data provider.
		/// </summary>
		protected abstract void PreExecute();

		/// <summary>
		///     Here are the calls into LuG implemented.
		/// </summary>
		protected abstract void DoExecute();

		/// <summary>
		///     Finishes the execution of this data provider.
		/// </summary>
		protected abstract void PostExecute();
	}
}
