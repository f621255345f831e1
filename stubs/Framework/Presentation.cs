/*
 * Stand-in for the framework's presentation model (Torderel.Framework.PresentationModel and its SmartParts,
 * Workspaces, Help and ActionModel parts), on Windows Forms:
 * - smart parts are controls built by a work item; the smart-part manager builds them by type (an interface by
 *   the framework's own implementation of it);
 * - the workspace manager shows a smart part in a window made from its WindowSmartPartInfo;
 * - messages are read by id from the XML message files of a message provider (<Messages><Message id buttons
 *   icon><Title/><Text/></Message></Messages>, {n} are the title and text parameters, %Token% the tokens of
 *   the provider's token providers) and shown by the message listener as a message box;
 * - help topics are written to the trace (there is no help system here); action source hosts are kept by key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.Utility;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.WorkItemModel;

[assembly: DefaultService(typeof(IMessageListener), typeof(ModalMessageListener))]
[assembly: DefaultService(typeof(ISmartPartManager), typeof(SmartPartManager))]
[assembly: DefaultService(typeof(IWorkspaceManager), typeof(WorkspaceManager))]
[assembly: DefaultService(typeof(IActionManager), typeof(ActionManager))]
[assembly: DefaultService(typeof(IHelpManager), typeof(HelpManager))]

namespace Torderel.Framework.PresentationModel
{
    /// <summary>The answer of a dialog; the values are those of Windows Forms.</summary>
    public enum DialogResult
    {
        None,
        Ok,
        Cancel,
        Abort,
        Retry,
        Ignore,
        Yes,
        No,
    }

    [Flags]
    public enum MessageBoxResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
        Yes = 4,
        No = 8,
    }

    /// <summary>A platform window behind a smart part.</summary>
    public interface IWindow
    {
        object PlatformObject { get; }
    }

    public class MessageDefinition
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Text { get; set; }

        /// <summary>The buttons the message offers.</summary>
        public MessageBoxResult Buttons { get; set; } = MessageBoxResult.Ok;

        public MessageBoxIcon Icon { get; set; }
    }

    public interface IMessageProvider
    {
        /// <summary>The message with the id, null when the provider has none.</summary>
        MessageDefinition GetMessage(string id);
    }

    /// <summary>Reads the files &lt;fileNameBase&gt;.&lt;culture&gt;.xml of a folder; the current UI culture's file wins over the default culture's.</summary>
    public class XmlMessageProvider : IMessageProvider
    {
        private readonly Dictionary<string, MessageDefinition> messages = new Dictionary<string, MessageDefinition>(StringComparer.Ordinal);

        public XmlMessageProvider(string folder, string fileNameBase, string defaultCulture, bool replaceTokens, IEnumerable<TokenProviderBase> tokenProviders)
        {
            var providers = replaceTokens ? tokenProviders?.ToList() ?? new List<TokenProviderBase>() : new List<TokenProviderBase>();
            foreach (var culture in new[] { defaultCulture, CultureInfo.CurrentUICulture.Name }.Distinct())
            {
                var file = Path.Combine(folder, fileNameBase + "." + culture + ".xml");
                if (!File.Exists(file))
                {
                    continue;
                }

                foreach (var message in XDocument.Load(file).Root.Elements("Message"))
                {
                    var id = (string)message.Attribute("id");
                    this.messages[id] = new MessageDefinition
                    {
                        Id = id,
                        Title = providers.Aggregate((string)message.Element("Title"), (text, p) => p.ReplaceTokens(text, null)),
                        Text = providers.Aggregate((string)message.Element("Text"), (text, p) => p.ReplaceTokens(text, null)),
                        Buttons = (MessageBoxResult)Enum.Parse(typeof(MessageBoxResult), (string)message.Attribute("buttons") ?? "Ok"),
                        Icon = (MessageBoxIcon)Enum.Parse(typeof(MessageBoxIcon), (string)message.Attribute("icon") ?? "None"),
                    };
                }
            }
        }

        public MessageDefinition GetMessage(string id)
        {
            return this.messages.TryGetValue(id, out var message) ? message : null;
        }
    }

    public class Message
    {
        private object[] titleParameters = new object[0];
        private object[] textParameters = new object[0];

        public Message(MessageDefinition definition)
        {
            this.Definition = definition;
        }

        public MessageDefinition Definition { get; }

        public string Title => string.Format(CultureInfo.CurrentCulture, this.Definition.Title ?? string.Empty, this.titleParameters);

        public string Text => string.Format(CultureInfo.CurrentCulture, this.Definition.Text ?? string.Empty, this.textParameters);

        public Message SetTitleParameters(params object[] parameters)
        {
            this.titleParameters = parameters ?? new object[0];
            return this;
        }

        public Message SetTextParameters(params object[] parameters)
        {
            this.textParameters = parameters ?? new object[0];
            return this;
        }

        /// <summary>Shows the message through the work item's message listener and gives the button that was pressed.</summary>
        public MessageBoxResult Show(WorkItem workItem)
        {
            return workItem.Services.Get<IMessageListener>(true).Show(this);
        }
    }

    /// <summary>Creates the messages of the message providers that the work item (or a parent) holds.</summary>
    public class MessageFactory
    {
        private readonly WorkItem workItem;

        public MessageFactory(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public Message CreateMessage(string id)
        {
            var definition = this.workItem.Services.Get<IMessageProvider>()?.GetMessage(id)
                             ?? throw new KeyNotFoundException("There is no message \"" + id + "\".");
            return new Message(definition);
        }
    }

    public interface IMessageListener
    {
        MessageBoxResult Show(Message message);
    }

    /// <summary>Shows a message as a modal message box.</summary>
    public class ModalMessageListener : IMessageListener
    {
        public MessageBoxResult Show(Message message)
        {
            var buttons = message.Definition.Buttons;
            var boxButtons = buttons.HasFlag(MessageBoxResult.Yes)
                                 ? buttons.HasFlag(MessageBoxResult.Cancel) ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo
                                 : buttons.HasFlag(MessageBoxResult.Cancel) ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            switch (MessageBox.Show(message.Text, message.Title, boxButtons, message.Definition.Icon))
            {
                case System.Windows.Forms.DialogResult.OK: return MessageBoxResult.Ok;
                case System.Windows.Forms.DialogResult.Yes: return MessageBoxResult.Yes;
                case System.Windows.Forms.DialogResult.No: return MessageBoxResult.No;
                default: return MessageBoxResult.Cancel;
            }
        }
    }
}

namespace Torderel.Framework.PresentationModel.SmartParts
{
    public interface ISmartPartInfo
    {
        string Title { get; set; }

        string Description { get; set; }
    }

    public class SmartPartInfoProvider
    {
        public List<ISmartPartInfo> Items { get; } = new List<ISmartPartInfo>();

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return this.Items.FirstOrDefault(smartPartInfoType.IsInstanceOfType);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SmartPartAttribute : Attribute
    {
        public SmartPartAttribute(string key)
        {
            this.Key = key;
        }

        public string Key { get; }
    }

    /// <summary>Marks a type whose building the object builder may speed up; building here is plain reflection.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TypeOptimizerAttribute : Attribute
    {
    }

    public interface ISmartPartManager
    {
        /// <summary>Builds a smart part as an item of the work item; an interface gets the framework's implementation.</summary>
        T AddNewSmartPart<T>(string key, UIWorkItem workItem);
    }

    public class SmartPartManager : ISmartPartManager
    {
        private static readonly Dictionary<Type, Type> Implementations = new Dictionary<Type, Type>
        {
            { typeof(IListBrowserSmartPart), typeof(ListBrowserSmartPart) },
        };

        public T AddNewSmartPart<T>(string key, UIWorkItem workItem)
        {
            return typeof(T).IsInterface ? (T)workItem.Items.AddNew(Implementations[typeof(T)]) : workItem.Items.AddNew<T>(key);
        }
    }

    public enum ListBrowserViewStyle
    {
        Grid,
    }

    public enum SearchTypes
    {
        Contains,
        StartsWith,
    }

    public enum SearchBehavior
    {
        /// <summary>The search filters the rows of the grid.</summary>
        GridView,

        /// <summary>The search selects the first row that matches.</summary>
        Goto,
    }

    /// <summary>A list with a search area above its grid.</summary>
    public interface IListBrowserSmartPart
    {
        object DataSource { get; set; }

        ListBrowserViewStyle ViewStyle { get; set; }

        string InitialSearchText { get; set; }

        bool AllowComplexSearch { get; set; }

        bool ShowCheckBoxColumn { get; set; }

        string FormattedSearchPrompt { get; set; }

        bool IsSearchVisible { get; set; }

        bool AddNewLinkEnabled { get; set; }

        string AddNewLinkCaption { get; set; }

        GridSearchSmartPart GridSearchSmartPart { get; }

        object PlatformGrid { get; }

        void SetSearchColumnKeys(IEnumerable<string> columnKeys);

        void ResetSearch();
    }
}

namespace Torderel.Framework.PresentationModel.Workspaces
{
    public interface IWorkspaceManager
    {
        /// <summary>Shows the smart part in a modal window made from the info; returns when the window is closed.</summary>
        void Show(object smartPart, ISmartPartInfo smartPartInfo);

        /// <summary>Applies a changed info (title, sizes) to the smart part's window.</summary>
        void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo);

        /// <summary>Closes the smart part's window.</summary>
        void Close(object smartPart);
    }

    public class WorkspaceManager : IWorkspaceManager
    {
        public void Show(object smartPart, ISmartPartInfo smartPartInfo)
        {
            var control = (Control)smartPart;
            using (var window = new SmartPartWindow())
            {
                this.ApplySmartPartInfo(window, smartPartInfo);
                window.ClientSize = control.Size;
                control.Dock = DockStyle.Fill;
                window.Controls.Add(control);
                window.ShowDialog();
                window.Controls.Remove(control);
            }
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            var window = smartPart as Form ?? ((Control)smartPart).FindForm();
            if (window == null)
            {
                return;
            }

            window.Text = smartPartInfo.Title;
            if (smartPartInfo is WindowSmartPartInfo info)
            {
                window.ControlBox = info.AllowClose;
                window.MinimizeBox = info.MinimizeBox;
                window.MaximizeBox = info.MaximizeBox;
                window.ShowIcon = info.ShowIcon;
                window.ShowInTaskbar = info.ShowInTaskbar;
                window.StartPosition = info.StartPosition;
                window.FormBorderStyle = info.BorderStyle;
                window.HelpButton = info.HelpButton;
                window.AcceptButton = info.AcceptButton ?? window.AcceptButton;
                window.CancelButton = info.CancelButton ?? window.CancelButton;
                window.MinimumSize = info.MinimumSize;
                window.MaximumSize = info.MaximumSize;
            }
        }

        /// <summary>Closes the window once the current event is handled.</summary>
        public void Close(object smartPart)
        {
            var window = ((Control)smartPart).FindForm();
            if (window != null && !window.IsDisposed)
            {
                window.BeginInvoke((Action)window.Close);
            }
        }
    }
}

namespace Torderel.Framework.PresentationModel.Workspaces
{
    /// <summary>The window of a smart part. It raises Shown once, when it is first shown, as Windows Forms does on
    /// Windows; Mono's Form raises it again when a Shown handler hides and shows the window.</summary>
    internal class SmartPartWindow : Form
    {
        private bool shown;

        protected override void OnShown(EventArgs e)
        {
            if (!this.shown)
            {
                this.shown = true;
                base.OnShown(e);
            }
        }
    }
}

namespace Torderel.Framework.PresentationModel.Help
{
    public interface IHelpManager
    {
        void ShowHelp(string helpKey);
    }

    /// <summary>There is no help system here: a requested topic is written to the trace.</summary>
    public class HelpManager : IHelpManager
    {
        public void ShowHelp(string helpKey)
        {
            System.Diagnostics.Trace.WriteLine("Help topic: " + helpKey);
        }
    }

    public static class HelpExtensions
    {
        public static void ShowHelp(this UIWorkItem workItem, IHelpManager helpManager, string helpKey)
        {
            (helpManager ?? workItem?.Services.Get<IHelpManager>())?.ShowHelp(helpKey);
        }
    }
}

namespace Torderel.Framework.ActionModel
{
    public interface IActionManager
    {
        /// <summary>Registers the work item whose actions the key's action sources execute.</summary>
        void AddNewActionSourceHost(string key, WorkItem workItem);
    }

    public class ActionManager : IActionManager
    {
        private readonly Dictionary<string, WorkItem> hosts = new Dictionary<string, WorkItem>();

        public void AddNewActionSourceHost(string key, WorkItem workItem)
        {
            lock (this.hosts)
            {
                this.hosts[key] = workItem;
            }
        }
    }
}
