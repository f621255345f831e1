/*
 * Stand-in for the framework's application classes (Torderel.Framework.ApplicationModel): an application
 * owns one root work item; Init creates it, Start is the application's own entry, and a shell application
 * runs Start and keeps running until Terminate.
 */
using System;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ApplicationModel
{
    public abstract class Application<TWorkItem>
        where TWorkItem : WorkItem, new()
    {
        public TWorkItem RootWorkItem { get; private set; }

        /// <summary>Creates the root work item and runs Start.</summary>
        protected void Init()
        {
            this.RootWorkItem = new TWorkItem();
            this.Start();
        }

        protected virtual void Start()
        {
        }
    }

    /// <summary>A shell application has no message loop here: Run creates the root work item and runs Start; Terminate marks it ended.</summary>
    public abstract class ShellApplication<TWorkItem> : Application<TWorkItem>
        where TWorkItem : WorkItem, new()
    {
        public bool IsTerminated { get; private set; }

        public void Run()
        {
            this.Init();
        }

        public void Terminate()
        {
            this.IsTerminated = true;
        }
    }
}
