/*
 * Runs the payroll engine for the whole process. All engine state sits in static fields, so every
 * instance shares one server, one metadata set and one message list. Initialize must run first: on
 * an STA thread it creates the server once, initialises it globally and loads metadata. After that
 * a thread calls InitializeThread and OpenDataPath before the data providers built here do their
 * work, and Shutdown undoes it all. LockObject guards the server, the init flag and the cached
 * metadata. Separate locks guard the extension collection and the business object delegates.
 * WaitForPendingCalls and FinishCurrentCall serialise engine calls through a mutex.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Torderel.ConfigDB;
using Torderel.Framework;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Pws.Basis.IamHelper;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;
using Torderel.Pws.Lug.GenericDataExchange.DataProviders;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.BW;
using Torderel.Pws.Lug.Wrap.BWBA;
using Torderel.Pws.Lug.Wrap.MELI;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.TL;
using Torderel.Pws.Lug.Wrap.WOOR;
using Message = Torderel.Pws.Lug.GenericDataExchange.Contracts.Message;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    /// <summary>
    /// LuG engine implementing the ILugEnvironment interface.
    /// </summary>
    [CLSCompliant(false)]
    [Torderel.Framework.PlugInModel.Service(typeof(ILugEnvironment))]
    public class LugEnvironment : ILugEnvironment
    {
        /// <summary>
        /// One provider shared by all instances and threads.
        /// </summary>
        internal static readonly LugFieldInfoProvider LugFieldInfoProvider = new LugFieldInfoProvider();
        /// <summary>
        /// Guards woorServer, globallyInitialized, stimMetadata and reasonsForAbsence. Every engine
        /// server call in this class runs while holding it.
        /// </summary>
        private static readonly object LockObject = new object();

        /// <summary>
        /// Tasks started through this factory run on threads of the STA scheduler, not on the
        /// thread pool.
        /// </summary>
        private static readonly TaskFactory StaTaskFactory = new TaskFactory(new StaTaskScheduler());
        private static readonly object GenericExtensionsCollectionLockObject = new object();
        private static readonly object BusinessObjectDelegatesLockObject = new object();

        /// <summary>
        /// Null until the first Initialize and again after Shutdown. The data path and thread
        /// methods depend on it.
        /// </summary>
        private static WOORServer woorServer;
        private static bool globallyInitialized;
        private static StimMetaGroup stimMetadata;
        private static ICollection<MDT_Ausfallschluessel.ASF_PseudoAttr> reasonsForAbsence;
        /// <summary>
        /// Created during initialisation and disposed in Shutdown. A Mutex belongs to the thread
        /// that acquired it, so a thread must release it on the same thread that waited for it.
        /// </summary>
        private static Mutex businessLogicExecutionMutex;

        private static GenericExtensionsCollection genericExtensionsCollection;

        /// <summary>
        /// These stay null until RegisterBusinessObjectDelegates is called. Until then the matching
        /// static accessors return null or do nothing.
        /// </summary>
        private static Func<object, string> businessObjectGetIdDelegate;
        private static Action<object, string> businessObjectSetIdDelegate;
        private static Func<object, object> businessObjectGetParentDelegate;
        private static Action<object, object> businessObjectSetParentDelegate;

        /// <inheritdoc />
        [Torderel.Framework.ServiceModel.ServiceDependency]
        public Torderel.Framework.WorkItemModel.WorkItem WorkItem { get; set; }

        /// <inheritdoc />
        [Torderel.Framework.ServiceModel.ServiceDependency]
        public IConfigDBManager ConfigDbManager { get; set; }

        /// <inheritdoc />
        [Torderel.Framework.ServiceModel.ServiceDependency]
        public IPermissionService PermissionService { get; set; }

        /// <inheritdoc />
        public bool IsGloballyInitialized
        {
            get
            {
                lock (LockObject)
                {
                    return globallyInitialized;
                }
            }
        }

        /// <inheritdoc />
        public void InitializeThread()
        {
            // initialize LuG thread if global LuG initialization was successful
            bool threadInitializationResult = false;
            // This default text is reported when the server is missing or not globally
            // initialised. Otherwise the engine may replace it through the ref parameter.
            string threadInitializationErrorText = "LuG environment was not initialized globally.";
            lock (LockObject)
            {
                if (woorServer != null && globallyInitialized)
                {
                    threadInitializationResult = woorServer.InitializeThread(ref threadInitializationErrorText, false);
                }
            }

            // Failure is traced as critical and thrown, so the calling thread cannot go on with
            // engine work.
            if (!threadInitializationResult)
            {
                TaskExecutionException exception = new TaskExecutionException(string.Format(CultureInfo.InvariantCulture, "LuG thread initialization failed: {0}", threadInitializationErrorText));
                Tracer.Critical("LugEnvironment", exception);
                throw exception;
            }
        }

        /// <inheritdoc />
        public void ShutdownThread()
        {
            bool threadShutdownResult;
            string threadShutdownErrorText;
            lock (LockObject)
            {
                // Unlike InitializeThread, this does not check woorServer or the init flag first.
                threadShutdownResult = woorServer.DeinitializeThread(out threadShutdownErrorText);
            }

            if (!threadShutdownResult)
            {
                TaskExecutionException exception = new TaskExecutionException(string.Format(CultureInfo.InvariantCulture, "LuG thread shutdown failed: {0}", threadShutdownErrorText));
                Tracer.Critical("LugEnvironment", exception);
                throw exception;
            }
        }

        /// <inheritdoc />
        public void OpenDataPath(string dataPath)
        {
            bool openingResult = false;
            // Keeps the default message when the server is not ready, because the engine is then
            // never called.
            string openingErrorText = string.Format(CultureInfo.InvariantCulture, "Data Path '{0}' could not be opened.", dataPath);
            lock (LockObject)
            {
                if (woorServer != null && globallyInitialized)
                {
                    // Opens the path with the engine's single-user defaults and also allows
                    // uncommitted data.
                    openingResult = woorServer.OpenDataPath(ref openingErrorText, dataPath, OMDatabase.EInitParam.InitParamDefaultForSingleUser | OMDatabase.EInitParam.InitParamAllowUncommittedData);
                }
            }

            if (!openingResult)
            {
                TaskExecutionException exception = new TaskExecutionException(string.Format(CultureInfo.InvariantCulture, "Data Path '{0}' could not be opened: {1}", dataPath, openingErrorText));
                Tracer.Critical("LugEnvironment", exception);
                throw exception;
            }
        }

        /// <inheritdoc />
        public bool TryOpenDataPath(string dataPath, out string errorText)
        {
            bool openingResult = false;
            errorText = string.Format(CultureInfo.InvariantCulture, "Data Path '{0}' could not be opened.", dataPath);
            lock (LockObject)
            {
                if (woorServer != null && globallyInitialized)
                {
                    openingResult = woorServer.OpenDataPath(ref errorText, dataPath, OMDatabase.EInitParam.InitParamDefaultForSingleUser | OMDatabase.EInitParam.InitParamAllowUncommittedData);
                }
            }

            if (openingResult)
            {
                errorText = string.Empty;
            }

            return openingResult;
        }

        /// <inheritdoc />
        public void CloseDataPath()
        {
            bool closingResult;
            string closingErrorText;
            lock (LockObject)
            {
                // The engine supplies the error text through the out parameter. It is used only if
                // closing fails.
                closingResult = woorServer.CloseDataPath(out closingErrorText);
            }

            if (!closingResult)
            {
                TaskExecutionException exception = new TaskExecutionException(string.Format(CultureInfo.InvariantCulture, "Data Path could not be closed: {0}", closingErrorText));
                Tracer.Critical("LugEnvironment", exception);
                throw exception;
            }
        }

        /// <inheritdoc />
        public string RetrieveActiveDataPath()
        {
            bool retrievalResult;
            string activeDataPath;
            string retrievalErrorText;

            lock (LockObject)
            {
                // The active path comes from the engine. It is returned only when the retrieval
                // succeeds, and otherwise an exception is thrown.
                retrievalResult = woorServer.GetActiveDataPath(out retrievalErrorText, out activeDataPath);
            }

            if (!retrievalResult)
            {
                TaskExecutionException exception = new TaskExecutionException(string.Format(CultureInfo.InvariantCulture, "Active data path could not be retrieved: {0}", retrievalErrorText));
                Tracer.Critical("LugEnvironment", exception);
                throw exception;
            }

            return activeDataPath;
        }

        /// <inheritdoc />
        public void Initialize()
        {
            // Blocks until initialisation has finished on an STA thread. Because Task.Wait is
            // used, an exception thrown inside reaches the caller wrapped in an
            // AggregateException.
            ExecuteInStaModel(this.InitializeInternal);
        }

        /// <summary>
        /// Initializes LuG environment.
        /// </summary>
        private void InitializeInternal()
        {
            using (TraceScope traceScope = new TraceScope(RttOpCodes.LugConnectPlugInComponent.LugConnectPlugInBusinessModule.InitLugEnvironment, Thread.CurrentThread.Name))
            {
                string resultMessage = string.Empty;

                lock (LockObject)
                {
                    // Only the first call creates the server. A later call after a failed global
                    // initialisation does not retry: the server already exists, so it skips this
                    // block and fails again at the check below.
                    if (woorServer == null)
                    {
                        // workaround for dll references that cannot be resolved otherwise
                        AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                        {
                            // Looks for the missing assembly next to the executing assembly. The
                            // file name is the part of the requested name before the first comma
                            // plus ".dll", so "Foo.Bar, Culture=neutral" gives "Foo.Bar.dll". If
                            // that file does not exist, null is returned and resolution goes on
                            // elsewhere.
                            string currentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                            string assemblyName = args.Name.Split(',')[0] + ".dll";
                            string assemblyPath = Path.Combine(currentDirectory ?? string.Empty, assemblyName);
                            return !File.Exists(assemblyPath) ? null : Assembly.LoadFrom(assemblyPath);
                        };

                        // disable setting of appsetting_options in DataStorageConfiguration, otherwise database connection initialization will throw
                        if (this.ConfigDbManager != null)
                        {
                            // Skipped when no config manager or no data storage configuration is
                            // available.
                            var dataStorageConfiguration = this.ConfigDbManager.ConfigDBIntern?.GetDataStorageConfiguration();
                            if (dataStorageConfiguration != null)
                            {
                                dataStorageConfiguration.UseRemoteProxyForForeignServers = true;
                            }
                        }

                        // create server instance
                        woorServer = WOORServer.CreateInstance(this.WorkItem);

                        // global initialize
                        globallyInitialized = woorServer.InitializeGlobal(ref resultMessage);

                        // initialize metadata if global initialization was successful
                        if (globallyInitialized)
                        {
                            // Metadata is loaded only after global initialisation succeeds.
                            // Otherwise stimMetadata stays null, and StimMetadata and new
                            // execution contexts get null.
                            stimMetadata = StimMetaGroup.CreateAllStimMeta(CDlGeneralMetaSupplement.eConnectAll);
                            Protokoll_Persistente_Aggregate.InitializeGlobalMetadata();
                        }

                        // set mutex for serialization of LuG calls
                        businessLogicExecutionMutex = new Mutex();
                    }
                }

                if (!globallyInitialized)
                {
                    TaskExecutionException exception = new TaskExecutionException(string.Format(CultureInfo.InvariantCulture, "LuG initialization failed: {0}", resultMessage));
                    Tracer.Critical("LugEnvironment", exception);
                    throw exception;
                }
            }
        }

        /// <inheritdoc />
        public void Shutdown()
        {
            using (TraceScope traceScope = new TraceScope(RttOpCodes.LugConnectPlugInComponent.LugConnectPlugInBusinessModule.DeinitLugEnvironment, Thread.CurrentThread.Name))
            {
                bool shutdownResult = true;
                string shutdownResultMessage = string.Empty;
                lock (LockObject)
                {
                    if (woorServer != null)
                    {
                        // globally deinitialize server
                        if (globallyInitialized && !woorServer.DeinitializeGlobal(ref shutdownResultMessage))
                        {
                            shutdownResult = false;
                            // dispose server even in case of global deinitialization failure
                        }

                        // The flag is cleared whatever the result, so data paths and thread
                        // initialisation are refused from now on.
                        globallyInitialized = false;

                        // dispose server
                        woorServer.Dispose();
                        woorServer = null;
                    }

                    // Metadata is released apart from the server, so it is cleaned up even when no
                    // server exists.
                    if (stimMetadata != null)
                    {
                        stimMetadata.Dispose();
                        stimMetadata = null;
                    }
                }

                // Unlike the other operations, a failed shutdown is only traced as an error, not
                // thrown, and cleanup has already happened.
                if (!shutdownResult)
                {
                    Tracer.Error("LugEnvironment", string.Format(CultureInfo.InvariantCulture, "LuG shutdown failed: {0}", shutdownResultMessage));
                }

                lock (LockObject)
                {
                    businessLogicExecutionMutex?.Dispose();
                    businessLogicExecutionMutex = null;
                }
            }
        }

        /// <inheritdoc />
        public IDataProvider BuildDataProvider(DataProviderType dataProviderType)
        {
            // Each call returns a new provider bound to this environment. DataWriter and
            // DataCreator share one class and differ only in its boolean argument.
            switch (dataProviderType)
            {
                case DataProviderType.DataReader:
                    return new DataReader(this);

                case DataProviderType.DataWriter:
                    return new DataWriter(this, false);

                case DataProviderType.DataCreator:
                    return new DataWriter(this, true);

                case DataProviderType.DataDeleter:
                    return new DataDeleter(this);

                case DataProviderType.BatchDataWriter:
                    return new BatchDataWriter(this);

                case DataProviderType.ActionExecutor:
                    return new ActionExecutor(this);

                default:
                    TaskExecutionException exception = new TaskExecutionException("Unknown LuG data provider type.");
                    Tracer.Critical("LugEnvironment", exception);
                    throw exception;
            }
        }

        /// <inheritdoc />
        public IExecutionContext BuildExecutionContext(int apiVersion, ProductivityInfo productivityInfo, IItemHeap itemHeap, ExecutionModes executionMode, bool isUncompleteObjectForUpdateAllowed, DateTime? referenceDate, Action<Message, bool> messageHandler)
        {
            // Reads the static field directly, not the GenericExtensionsCollection property. The
            // context therefore gets null unless that property has been read before.
            return new ExecutionContext(apiVersion, productivityInfo, executionMode, isUncompleteObjectForUpdateAllowed, referenceDate, itemHeap, genericExtensionsCollection, StimMetadata, messageHandler);
        }

        /// <inheritdoc />
        public IGenericExtensionsCollection GenericExtensionsCollection
        {
            get
            {
                lock (GenericExtensionsCollectionLockObject)
                {
                    // Created on first access under its own lock. After that the same instance
                    // serves the whole process.
                    return genericExtensionsCollection ?? (genericExtensionsCollection = new GenericExtensionsCollection());
                }
            }
        }

        /// <inheritdoc />
        public void RegisterBusinessObjectDelegates(Func<object, string> getIdDelegate, Action<object, string> setIdDelegate, Func<object, object> getParentDelegate, Action<object, object> setParentDelegate)
        {
            lock (BusinessObjectDelegatesLockObject)
            {
                // All four delegates are replaced together under the lock. A second call
                // overwrites the earlier registration.
                businessObjectGetIdDelegate = getIdDelegate;
                businessObjectSetIdDelegate = setIdDelegate;
                businessObjectGetParentDelegate = getParentDelegate;
                businessObjectSetParentDelegate = setParentDelegate;
            }
        }

        /// <inheritdoc/>
        public bool CheckAppLock()
        {
            // Returns false when no permission service is injected, or when the component named by
            // the application short code from TLProgVariantenInfo is not allowed.
            if (this.PermissionService == null || !this.PermissionService.IsComponentAllowed(new Component(TLProgVariantenInfo.LiefereAnwendungskuerzel())))
            {
                return false;
            }

            return true;
        }

        internal static StimMetaGroup StimMetadata
        {
            get
            {
                lock (LockObject)
                {
                    return stimMetadata;
                }
            }
        }

        /// <summary>
        /// Loaded from the engine on first access and then cached for the process. Shutdown does
        /// not reset it.
        /// </summary>
        internal static ICollection<MDT_Ausfallschluessel.ASF_PseudoAttr> ReasonsForAbsence
        {
            get
            {
                lock (LockObject)
                {
                    return reasonsForAbsence ?? (reasonsForAbsence = MDT_Ausfallschluessel.GetArrPseudoAttr());
                }
            }
        }

        /// <summary>
        /// These four accessors do not take the delegate lock.
        /// </summary>
        internal static string GetBusinessObjectId(object item) => businessObjectGetIdDelegate?.Invoke(item);

        internal static void SetBusinessObjectId(object item, string id) => businessObjectSetIdDelegate?.Invoke(item, id);

        internal static object GetBusinessObjectParent(object item) => businessObjectGetParentDelegate?.Invoke(item);

        internal static void SetBusinessObjectParent(object item, object parent) => businessObjectSetParentDelegate?.Invoke(item, parent);

        /// <summary>
        /// Blocks the calling thread until the action has run on the STA scheduler.
        /// </summary>
        internal static void ExecuteInStaModel(Action action)
        {
            StaTaskFactory.StartNew(action).Wait();
        }

        /// <summary>
        /// Indicator, whether LuG has some messages in its messagelist.
        /// </summary>
        /// <returns>Whether there are any messages in LuG message-list.</returns>
        internal static bool HasMessagesInMessageList()
        {
            return MELIMessageList.GetMsgList().GetNumOfEntries() > 0;
        }

        /// <summary>
        /// Returns a fully composed message-text from LuG message-list.
        /// </summary>
        /// <returns>Message text of LuG message list.</returns>
        internal static string ComposeMessageTextsFromMessageList()
        {
            // Returns an empty string when the engine cannot compose the combined text.
            return MELIMessageList.GetMsgList().GetMultiMessageText(out var messageText) ? messageText : string.Empty;
        }

        /// <summary>
        /// Extracts messages from LuG 'Meldungsliste'.
        /// </summary>
        /// <param name="beforeInsertHook">Delegate called before inserting the message in the message list to manipulate or skip message.</param>
        /// <returns>Extracted messages.</returns>
        internal static IList<Message> ExtractMessagesFromMessageList(Func<Message, Message> beforeInsertHook)
        {
            List<Message> messages = new List<Message>();

            // When there are no messages, the method returns at once and the engine list is not
            // reset.
            if (!HasMessagesInMessageList())
            {
                return messages;
            }

            MELIMessageList msgList = MELIMessageList.GetMsgList();
            string messageText = null;
            for (int i = 0; i < msgList.GetNumOfEntries(); i++)
            {
                MELIMessage message = msgList[i];
                // Entries whose text cannot be read are skipped and produce no message.
                if (msgList.GetText(i, ref messageText))
                {
                    // Removes every "»" and every line break before the text is split.
                    messageText = messageText.Replace("»", string.Empty);
                    messageText = messageText.Replace("\n", string.Empty);
                    int pos = messageText.IndexOf("#", StringComparison.Ordinal);
                    // Inserts ": " eight characters after the position of the first "#".
                    messageText = messageText.Insert(pos + 8, ": ");

                    Message messageToAdd = new Message
                    {
                        Description = messageText,
                        MessageType = MessageType.GeneralMessage,
                        Id = string.Format(CultureInfo.InvariantCulture, "LN{0:00000}", message.Number),
                        Severity = ConvertMessageTypeToSeverity(message.Type),
                    };

                    if (beforeInsertHook != null)
                    {
                        // The hook may return a changed message, or null to drop it.
                        messageToAdd = beforeInsertHook(messageToAdd);
                    }

                    // A message equal to one already collected (same id, type, severity and text)
                    // is not added again.
                    if (messageToAdd != null && !messages.Any(m => AreMessagesEqual(m, messageToAdd)))
                    {
                        messages.Add(messageToAdd);
                    }
                }
            }

            // Resets the engine list after all its entries have been read. This happens only on
            // this path, not on the early return above.
            msgList.Reset();

            return messages;
        }

        internal static void WaitForPendingCalls()
        {
            // Blocks until no other call holds the mutex. FinishCurrentCall must then be called on
            // the same thread, because ReleaseMutex fails on a thread that does not own the mutex.
            businessLogicExecutionMutex.WaitOne();
        }

        internal static void FinishCurrentCall()
        {
            businessLogicExecutionMutex.ReleaseMutex();
        }

        // don't use, for unit tests only!
        internal static LugEnvironment BuildLugEnvironmentForUnitTests()
        {
            return new LugEnvironment
            {
                WorkItem = DflApplication.GlobalRootWorkItem,
                ConfigDbManager = DflApplication.GlobalRootWorkItem.Services.Get<IConfigDBManager>(),
                PermissionService = DflApplication.GlobalRootWorkItem.Services.Get<IPermissionService>(),
            };
        }

        /// <summary>
        /// Helper function converting LuG messages to exception severity.
        /// </summary>
        /// <param name="type">Lug message type.</param>
        /// <returns>Exception severity.</returns>
        private static MessageSeverity ConvertMessageTypeToSeverity(MELIMessage.EMsgType type)
        {
            // Any message type other than warning or information is treated as an error.
            switch (type)
            {
                case MELIMessage.EMsgType.MsgTypeWarning:
                    return MessageSeverity.Warning;
                case MELIMessage.EMsgType.MsgTypeInformation:
                    return MessageSeverity.Info;
                default:
                    return MessageSeverity.Error;
            }
        }

        /// <summary>
        /// Two null messages count as equal and one null does not. Otherwise id and text are
        /// compared ordinally, together with type and severity.
        /// </summary>
        private static bool AreMessagesEqual(Message message1, Message message2)
        {
            if (message1 == null && message2 == null)
            {
                return true;
            }

            if (message1 == null || message2 == null)
            {
                return false;
            }

            return string.CompareOrdinal(message1.Id, message2.Id) == 0
                && message1.MessageType == message2.MessageType
                && message1.Severity == message2.Severity
                && string.CompareOrdinal(message1.Description, message2.Description) == 0;
        }
    }
}
