/*
 * Binds a component to the root of a work-item hierarchy. It exposes the parameters stored in the
 * root's State under a given key, together with a connection manager that it creates and registers
 * in the root's Items. IsValid reports whether the object is still usable: not disposed, and with
 * all three members present.
 */
using System;

using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    [CLSCompliant(false)]
    public class ManagedBusinessProviderComponent<TParameters> : DisposableBase where TParameters : class
    {
        public WorkItem WorkItem { get; set; }
        public TParameters Parameters { get; set; }
        public DatabaseConnectionManager Connections { get; set; }

        public bool IsValid
        {
            // This is false after disposal or when any member is null. A missing parameters entry
            // does not throw with the two-argument constructor, but it makes this false.
            get { return !this.IsDisposed && this.WorkItem != null && this.Parameters != null && this.Connections != null; }
        }

        public ManagedBusinessProviderComponent(WorkItem workItem, string parametersStateDictionaryKey)
            : this(workItem, parametersStateDictionaryKey, false)
        {
        }

        public ManagedBusinessProviderComponent(WorkItem workItem, string parametersStateDictionaryKey, bool raiseExceptionsWhenParametersAreMissing)
        {
            if (Tracer.ShouldTrace(Level.Verbose, DbmConstants.DbmTopic))
            {
                Tracer.Verbose(DbmConstants.DbmTopic, "Creating a new instance of ManagedBusinessProviderComponent #{0}", this.GetHashCode());
            }

            using (Tracer.TraceMethod(Level.Verbose, DbmConstants.DbmTopic, this, workItem))
            {
                Guard.ArgumentNotNull(workItem, "workItem");

                // The root, not the work item passed in, is stored. Any work item in the hierarchy
                // therefore yields the same State and Items.
                var rootWorkItem = workItem.RootWorkItem;

                Guard.ArgumentMemberNotNull(rootWorkItem, "workItem", "RootWorkItem");
                this.WorkItem = rootWorkItem;

                Guard.MemberNotNull(rootWorkItem.State, "State");

                this.Connections = this.WorkItem.Items.AddNew<DatabaseConnectionManager>();               
                // The as cast returns null both when the key holds no value and when it holds an
                // object of another type. Both cases are treated as missing parameters.
                this.Parameters = rootWorkItem.State[parametersStateDictionaryKey] as TParameters;

                // Throws only when the caller asked for it. Otherwise construction succeeds and
                // IsValid stays false.
                if (this.Parameters == null && raiseExceptionsWhenParametersAreMissing)
                {
                    Tracer.Critical(DbmConstants.DbmTopic + ".Critical", "Can not create new instance of the managed business provder component. The root work item does not contains the expected parameters.");
                    throw new InvalidOperationException("The state of the DFL shell RootWorkItem does not contains an Operation with a set parameters instance.");
                
                }
            }
        }
    }
}
