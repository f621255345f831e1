/*
 * Provides a generic base for dialog views: a UserControl that a host wraps in a Form, bound once
 * to one model, with a single WindowSmartPartInfo describing the window's title, size and buttons.
 * The constructor builds that info object and a provider holding it, then waits for ParentChanged.
 * When a parent form appears, its Shown and Closing events are hooked. On Shown the window is
 * hidden, validation is requested and the window is shown again. Context help runs through
 * HelpRequested handlers registered on a control tree, a hit test from the form down to the
 * control under the mouse, and the UserHelpRequested event carrying that control's help keyword.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Pws.Lug.Bazi.UserInterface
{
    /// <summary>
    /// Main class for user control views based on the UserControl class.
    /// </summary>
    [CLSCompliant(false)]
    public class UserControlView<TModel> : UserControl, IView<TModel>
        where TModel : ModelBase
    {
        /// <summary>
        /// Created once in the constructor and kept for the view's lifetime; Title reads and writes
        /// it directly, and it is the only item in smartPartInfoProvider.
        /// </summary>
        private readonly WindowSmartPartInfo smartPartInfo;
        private readonly SmartPartInfoProvider smartPartInfoProvider;

        /// <summary>
        /// The model that is attached for a user dialog.
        /// </summary>
        protected TModel Model
        {
            get;
            private set;
        }

        /// <summary>
        /// Null until OnParentChanged finds a ParentForm. MakeVisible, MakeInvisible and the help
        /// hit test all go through it, so they need the view to sit inside a form first.
        /// </summary>
        private Form Window
        {
            get;
            set;
        }

        /// <inheritdoc />
        public event EventHandler ValidationRequested;

        /// <inheritdoc />
        public event EventHandler RefreshSmartPartInfo;

        /// <inheritdoc />
        public event EventHandler TerminationRequested;

        /// <inheritdoc />
        public event EventHandler<UserHelpRequestedEventArgs> UserHelpRequested;

        /// <inheritdoc />
        public string Title
        {
            get
            {
                return smartPartInfo.Title;
            }

            set
            {
                // Compares before assigning so RefreshSmartPartInfo is raised only for a real
                // change; setting the same title twice raises it once.
                bool propertyChanged = smartPartInfo.Title != value;
                smartPartInfo.Title = value;

                if (propertyChanged)
                {
                    this.RaiseRefreshSmartPartInfo();
                }
            }
        }

        /// <summary>
        /// Gets the HelpProvider object for this component.
        /// </summary>
        protected virtual HelpProvider HelpProvider
        {
            // Returning null here switches the help path off: OnHelpRequested and
            // RaiseUserHelpRequested(Control) both return at once unless a derived class returns a
            // provider.
            get
            {
                return null;
            }
        }

        public UserControlView()
        {
            // CreateSmartPartInfo is virtual and runs from this constructor, before any derived
            // constructor body, so MinimumSize, Size and MaximumSize are copied as they are at
            // that moment; UpdateSmartPartInfo copies them again later.
            this.smartPartInfo = this.CreateSmartPartInfo();
            this.smartPartInfoProvider = CreateSmartPartInfoProvider(this.smartPartInfo);

            // No parent form exists inside the constructor, so hooking the form's events has to
            // wait for ParentChanged.
            this.ParentChanged += this.OnParentChanged;
        }

        /// <inheritdoc />
        public void MakeInvisible()
        {
            // Throws if Window is still null, that is, before the control has been placed in a
            // form.
            this.Window.Visible = false;
        }

        /// <inheritdoc />
        public void MakeVisible()
        {
            // A disposed window is left untouched; MakeInvisible has no such check.
            if (!this.Window.IsDisposed)
            {
                this.Window.Visible = true;
            }
        }

        /// <inheritdoc />
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return this.smartPartInfoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        /// <inheritdoc />
        public void BindTo(TModel model)
        {
            // Only one binding is allowed, and a second call throws even with the same model.
            // Because the check is on null, binding null leaves Model empty and a later BindTo
            // still succeeds.
            if (this.Model != null)
            {
                throw new NotSupportedException(
                        "At the moment the dialog does not support the binding of another model once a model was bound to this dialog.");
            }
            // Model is assigned before BindToInternal runs, so an override can already read it.
            this.Model = model;
            this.BindToInternal(model);
        }

        /// <summary>
        /// The overridable method that is invoked in the event of binding the model. The base class does nothing.
        /// </summary>
        protected virtual void BindToInternal(TModel model)
        {
        }

        /// <summary>
        /// Raises an event to inform the smart part parent about changes of the smart part info, e.g. the title.
        /// </summary>
        protected virtual void RaiseRefreshSmartPartInfo()
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot turn the call into a null invocation; the other raisers follow
            // the same pattern.
            EventHandler handler = this.RefreshSmartPartInfo;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Informs the smart part parent host (and any other listeners) by raising the corresponding event that the use has finished his
        /// job. Beware: The form / dialog has NOT been closed technically!
        /// </summary>
        protected virtual void RaiseTerminationRequested()
        {
            EventHandler handler = this.TerminationRequested;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Call this method to raise the <see cref="UserHelpRequested"/> event for the given help id.
        /// </summary>
        protected virtual void RaiseUserHelpRequested(string helpId)
        {
            EventHandler<UserHelpRequestedEventArgs> handler = this.UserHelpRequested;
            if (handler != null)
            {
                // The arguments object is built only when at least one listener is attached.
                UserHelpRequestedEventArgs arguments = new UserHelpRequestedEventArgs(helpId);
                handler(this, arguments);
            }
        }

        /// <summary>
        /// This method raises the event <see cref="UserControlView{TModel}.ValidationRequested"/>.
        /// </summary>
        protected virtual void RaiseValidationRequested()
        {
            EventHandler handler = this.ValidationRequested;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Hooks up to the parent's form that is available after the surrounding <see cref="UserControl"/> has been encapsulated in a
        /// <see cref="Form"/>.
        /// </summary>
        protected virtual void OnParentChanged(object sender, System.EventArgs e)
        {
            // ParentChanged also fires when the control is removed; ParentForm is then null, and
            // the old Window keeps its handlers.
            if (this.ParentForm != null)
            {
                if (this.Window != null)
                {
                    // Detaching from the previous form first keeps exactly one Shown and one
                    // Closing subscription, even when the same form is found again.
                    this.Window.Shown -= this.OnShown;
                    this.Window.Closing -= this.OnClose;
                }

                this.Window = this.ParentForm;
                this.Window.Shown += this.OnShown;
                // Closing passes CancelEventArgs, which OnClose receives typed as EventArgs; a
                // derived OnClose can cast it to set Cancel.
                this.Window.Closing += this.OnClose;
            }
        }

        /// <summary>
        /// This method ensures, that the window is invisible and responds to an initial validation request by
        /// raising the <see cref="UserControlView{TModel}.ValidationRequested"/> event before the window is presented to the user.
        /// </summary>
        protected virtual void OnShown(object sender, EventArgs e)
        {
            // The window stays hidden while ValidationRequested handlers run, so their changes are
            // not seen half done. MakeVisible then skips a window that was disposed meanwhile.
            this.MakeInvisible();
            this.RaiseValidationRequested();
            this.MakeVisible();
        }

        /// <summary>
        /// May be overridden by derived classes to react on closing the window.
        /// </summary>
        protected virtual void OnClose(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Registers event for content sensitive help when not using an object data source.
        /// </summary>
        protected void RegisterOnHelpRequested(Control rootObject)
        {
            // Null ends the recursion quietly; entries of Controls that are not a Control arrive
            // here as null through the as cast.
            if (rootObject == null)
            {
                return;
            }

            // Every control in the tree gets the handler, depth first. Controls added afterwards
            // are not covered, and calling this twice on the same tree subscribes twice.
            rootObject.HelpRequested += this.OnHelpRequested;
            if (rootObject.HasChildren)
            {
                foreach (var child in rootObject.Controls)
                {
                    this.RegisterOnHelpRequested(child as Control);
                }
            }
        }

        private void OnHelpRequested(object sender, HelpEventArgs e)
        {
            var helpProvider = this.HelpProvider;
            if (helpProvider == null)
            {
                return;
            }

            // Starts at the form and walks inward. At each level the mouse position, given in
            // screen coordinates, is converted to the current control's client coordinates, and
            // the child under it is taken. Example: form, panel, textbox; if the panel has no
            // keyword but the textbox has one, the loop passes the panel and stops at the textbox.
            // The outermost control with a keyword wins.
            Control hittestControl = this.Window;
            while (hittestControl != null)
            {
                var relativeMousePosition = hittestControl.PointToClient(e.MousePos);
                var childControl = hittestControl.GetChildAtPoint(relativeMousePosition);

                if (childControl == null)
                {
                    // Nothing lies under the mouse at this level, so the event stays unhandled.
                    break;
                }

                // Any non-null keyword ends the search and sets Handled, including an empty one,
                // for which RaiseUserHelpRequested(Control) then raises nothing.
                if (helpProvider.GetHelpKeyword(childControl) != null)
                {
                    this.RaiseUserHelpRequested(childControl);
                    e.Handled = true;
                    break;
                }

                hittestControl = childControl;
            }
        }

        private void RaiseUserHelpRequested(Control control)
        {
            if (this.HelpProvider == null)
            {
                return;
            }

            var helpTopic = this.HelpProvider.GetHelpKeyword(control);

            if (!string.IsNullOrEmpty(helpTopic))
            {
                this.RaiseUserHelpRequested(helpTopic);
            }
        }
        /// <summary>
        /// On default this method is called to set-up a new SmartPartInfo. You can override this method to define a new behavior.
        /// </summary>
        protected virtual WindowSmartPartInfo CreateSmartPartInfo()
        {
            // The defaults describe a fixed-size, centred, modal dialog without minimize or
            // maximize boxes, hidden from the taskbar, with a help button and a placeholder title
            // that the Title setter overwrites.
            WindowSmartPartInfo info = new WindowSmartPartInfo
            {
                AllowClose = true,
                Description = "",
                MaximizeBox = false,
                MinimizeBox = false,
                MinimumSize = this.MinimumSize,
                Size = this.Size,
                MaximumSize = this.MaximumSize,
                Modal = true,
                ShowIcon = false,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterScreen,
                BorderStyle = FormBorderStyle.FixedDialog,
                Title = "(TITLE)",
                HelpButton = true
            };
            return info;
        }

        /// <summary>
        /// Updates <see cref="smartPartInfo"/> with defined and available values. If it is required to overwrite any member, then override <see cref="UpdateSmartPartInfo(WindowSmartPartInfo)"/>.
        /// </summary>
        protected virtual void UpdateSmartPartInfo()
        {
            // Only the sizes are copied, and unlike Title no RefreshSmartPartInfo is raised; call
            // RaiseRefreshSmartPartInfo afterwards to announce the new values.
            this.UpdateSmartPartInfo(this.smartPartInfo);
        }

        /// <summary>
        /// Update the given <paramref name="smartPartInfoForUpdate"/> for autogenerated properties, e.g. <see cref="WindowSmartPartInfo.MinimumSize"/>,
        /// <see cref="WindowSmartPartInfo.Size"/>, and <see cref="WindowSmartPartInfo.MaximumSize"/>.
        /// </summary>
        protected virtual void UpdateSmartPartInfo(WindowSmartPartInfo smartPartInfoForUpdate)
        {
            Guard.ArgumentNotNull(smartPartInfoForUpdate, nameof(smartPartInfoForUpdate));

            smartPartInfoForUpdate.MinimumSize = this.MinimumSize;
            smartPartInfoForUpdate.Size = this.Size;
            smartPartInfoForUpdate.MaximumSize = this.MaximumSize;
        }

        /// <summary>
        /// Invokes the action only when it is required for the current thread.
        /// </summary>
        /// <param name="action">Action to perform</param>
        public virtual void InvokeIfRequired(System.Action action)
        {
            Guard.ArgumentNotNull(action, nameof(action));

            // On a disposed view the action is dropped silently instead of being marshalled to a
            // dead handle.
            if (this.IsDisposed)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the action, and an
                // exception thrown by the action reaches the caller.
                this.Invoke(action);
            }
            else
            {
                action.Invoke();
            }
        }

        private static SmartPartInfoProvider CreateSmartPartInfoProvider(WindowSmartPartInfo smartPartInfoForNewProvider)
        {
            Guard.ArgumentNotNull(smartPartInfoForNewProvider, nameof(smartPartInfoForNewProvider));

            // The provider's only item is the view's own info object, so the provider and the
            // Title property work on the same instance.
            return new SmartPartInfoProvider
            {
                Items =
                {
                    smartPartInfoForNewProvider
                }
            };
        }
    }

    /// <summary>
    /// Provides information for the event <see cref="UserControlView{TModel}.UserHelpRequested"/>.
    /// </summary>
    public class UserHelpRequestedEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the constructor. The private raiser passes only non-empty keywords, but a
        /// derived class can pass any string.
        /// </summary>
        public string HelpId
        {
            get;
            private set;
        }

        /// <param name="helpId">Assigns the online-help topic that the invoking sender provides.</param>
        public UserHelpRequestedEventArgs(string helpId)
        {
            this.HelpId = helpId;
        }
    }
}
