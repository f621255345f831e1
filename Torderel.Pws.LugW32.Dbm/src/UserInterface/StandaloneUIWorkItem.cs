/*
 * A work item that shows one dialog on its own: a model, updated from the caller's parameters, and a view
 * (a smart part built on first use and bound to the model). Run shows the view in a modal window through the
 * workspace manager. The view asks for validation when it is shown; a validation that terminates closes the
 * window. Termination requested by the view closes the window too. Once the window is closed the result is
 * what CompleteWithResult makes of the model (or the result given to Terminate).
 */
using System;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Pws.Lug.Bazi.UserInterface
{
    [CLSCompliant(false)]
    public abstract class StandaloneUIWorkItem<TModel, TView, TParameters, TResult> : UIWorkItem
        where TModel : ModelBase<TParameters>, new()
        where TView : UserControlView<TModel>
        where TResult : class
    {
        private readonly IWorkspaceManager workspaceManager;
        private readonly ISmartPartManager smartPartManager;
        private readonly string smartPartKey;
        private TView view;
        private bool terminated;

        protected StandaloneUIWorkItem(IWorkspaceManager workspaceManager, ISmartPartManager smartPartManager, string smartPartKey)
        {
            this.workspaceManager = workspaceManager;
            this.smartPartManager = smartPartManager;
            this.smartPartKey = smartPartKey;
            this.Model = new TModel();
        }

        public TModel Model { get; }

        public TView View => this.view ?? this.CreateView();

        public TResult Result { get; private set; }

        public void UpdateWithParameters(TParameters parameters)
        {
            this.Model.UpdateWith(parameters);
        }

        protected virtual StandaloneUIWorkItem<TModel, TView, TParameters, TResult> Validate()
        {
            return this;
        }

        /// <summary>Ends the dialog with the result: its window closes, or is not shown at all.</summary>
        protected StandaloneUIWorkItem<TModel, TView, TParameters, TResult> Terminate(TResult result)
        {
            this.Result = result;
            this.terminated = true;
            this.workspaceManager.Close(this.View);
            return this;
        }

        protected abstract TResult CompleteWithResult();

        protected virtual void RegisterView(TView view)
        {
            view.BindTo(this.Model);
            view.ValidationRequested += (sender, e) => this.Validate();
            view.TerminationRequested += (sender, e) => this.workspaceManager.Close(view);
            view.RefreshSmartPartInfo += (sender, e) => this.workspaceManager.ApplySmartPartInfo(view, view.GetSmartPartInfo(typeof(WindowSmartPartInfo)));
            view.UserHelpRequested += (sender, e) => this.ShowHelp(this.Services.Get<IHelpManager>(), e.HelpId);
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            if (!this.terminated)
            {
                this.workspaceManager.Show(this.View, this.View.GetSmartPartInfo(typeof(WindowSmartPartInfo)));
            }

            this.Result = this.CompleteWithResult();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                this.view?.Dispose();
            }
        }

        private TView CreateView()
        {
            this.view = this.smartPartManager.AddNewSmartPart<TView>(this.smartPartKey, this);
            this.RegisterView(this.view);
            return this.view;
        }
    }
}
