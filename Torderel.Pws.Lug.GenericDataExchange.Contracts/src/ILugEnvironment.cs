/*
 * Sets up and tears down the runtime the exchange works in, at two levels: global Initialize and
 * Shutdown, and per-thread InitializeThread and ShutdownThread. It also opens, closes and reports
 * the active data path. After setup it builds a data provider for a DataProviderType and an
 * execution context from the caller's API version, item heap, mode, reference date and message
 * handler. Callers also register delegates that read and write a business object's id and parent.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts
{
    using System;
    using Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;

    public interface ILugEnvironment
    {
        bool IsGloballyInitialized { get; }

        void InitializeThread();

        void ShutdownThread();

        void OpenDataPath(string dataPath);

        /// <summary>
        /// Reports success as a bool and any failure text through errorText.
        /// </summary>
        bool TryOpenDataPath(string dataPath, out string errorText);

        void CloseDataPath();

        string RetrieveActiveDataPath();

        void Initialize();

        void Shutdown();

        IDataProvider BuildDataProvider(DataProviderType dataProviderType);

        IExecutionContext BuildExecutionContext(int apiVersion, ProductivityInfo productivityInfo, IItemHeap itemHeap, ExecutionModes executionMode, bool isUncompleteObjectForUpdateAllowed, DateTime? referenceDate, Action<Message, bool> messageHandler);

        IGenericExtensionsCollection GenericExtensionsCollection { get; }

        void RegisterBusinessObjectDelegates(Func<object, string> getIdDelegate, Action<object, string> setIdDelegate, Func<object, object> getParentDelegate, Action<object, object> setParentDelegate);

        bool CheckAppLock();
    }
}
