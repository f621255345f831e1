/*
 * The work-order model that the remote work-order service (014) and the engine's work-order runner
 * exchange: a command naming a work order (or a callback) by its NilsWorkOrderIds id with its
 * serialised parameter, its result, and the progress information of the running work order. Both
 * sides reference this assembly, so the model lives beside the work-order parameter contracts.
 */
namespace Torderel.Pws.LugW32Pro.WorkOrderModel
{
    using System.Runtime.Serialization;

    /// <summary>
    /// PREPARE_START, EXEC_STARTED and ABORT_REQUEST are set by the service; the engine sets
    /// EXEC_FINISHED when a work order has ended, whether it ran through, failed or was aborted.
    /// </summary>
    public enum WorkOrderState
    {
        PREPARE_START,
        EXEC_STARTED,
        ABORT_REQUEST,
        EXEC_FINISHED
    }

    /// <summary>ASYNC: the engine starts the work order and returns; SYNC: it returns when the work order has ended.</summary>
    public enum WorkOrderExecMode
    {
        ASYNC,
        SYNC
    }

    [DataContract()]
    public class GenericCommand
    {
        #region Id
        [DataMember()]
        public int Id {get; set; }
        #endregion

        #region Parameter
        [DataMember()]
        public string Parameter {get; set; }
        #endregion
    }

    [DataContract()]
    public class GenericResult
    {
        #region Id
        [DataMember()]
        public int Id {get; set; }
        #endregion

        #region Successful
        [DataMember()]
        public bool Successful {get; set; }
        #endregion

        #region Parameter
        [DataMember()]
        public string Parameter {get; set; }
        #endregion

        #region ErrorText
        [DataMember()]
        public string ErrorText {get; set; }
        #endregion
    }

    [DataContract()]
    public class WorkOrderInformation
    {
        #region State
        [DataMember()]
        public WorkOrderState State {get; set; }
        #endregion

        #region MainProgress
        [DataMember()]
        public string MainProgressMessage {get; set; }

        [DataMember()]
        public int MainProgress {get; set; }
        #endregion

        #region SubProgress
        [DataMember()]
        public string SubProgressMessage {get; set; }

        [DataMember()]
        public int SubProgress {get; set; }
        #endregion
    }
}
