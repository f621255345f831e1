/*
 * Shows one of the module's messages (by id, from the shell's message provider, with its title parameters)
 * in a dialog of its own: the text and a button for each answer the message offers (Enter presses OK, else Yes,
 * as in a message box). The result is the answer whose button was pressed (None when the window was closed
 * without one).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Windows.Forms;
using Message = Torderel.Framework.PresentationModel.Message;

namespace Torderel.Pws.Lug.Bazi.UserInterface
{
    /// <summary>
    /// UpdateWith stores the parameters, the work item builds Message from them when the run
    /// starts, and the view sets Answer when a button is pressed.
    /// </summary>
    [CLSCompliant(false)]
    public class MessageModel : ModelBase<ShowMessageParameters>
    {
        public ShowMessageParameters Parameters { get; private set; }

        public Message Message { get; set; }

        public MessageBoxResult Answer { get; set; }

        public override ModelBase<ShowMessageParameters> UpdateWith(ShowMessageParameters parameters)
        {
            this.Parameters = parameters;
            return this;
        }
    }

    [CLSCompliant(false)]
    [SmartPart("Torderel.Pws.Lug.Dbm.MessageView")]
    public class MessageView : UserControlView<MessageModel>
    {
        /// <summary>
        /// The label's size is left open here; BindToInternal measures the text and sets it.
        /// </summary>
        private readonly Label text = new Label { Location = new Point(16, 16) };
        /// <summary>
        /// Because the panel flows right to left, the first button added appears rightmost.
        /// </summary>
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40, Padding = new Padding(8) };
        /// <summary>
        /// This holds the last button added, and it stays null if the message defines none of the
        /// four answers.
        /// </summary>
        private Button accept;

        public MessageView()
        {
            this.Controls.Add(this.text);
            this.Controls.Add(this.buttons);
        }

        protected override void BindToInternal(MessageModel model)
        {
            this.Title = model.Message.Title;
            this.text.Text = model.Message.Text;
            // With Yes, No and Cancel defined, Cancel is added first (TabIndex 3, rightmost), then
            // No gets 2 and Yes gets 1 (leftmost). Yes ends up as the accept button.
            foreach (var answer in new[] { MessageBoxResult.Cancel, MessageBoxResult.No, MessageBoxResult.Yes, MessageBoxResult.Ok })
            {
                if (model.Message.Definition.Buttons.HasFlag(answer))
                {
                    // As in a message box, the last button (OK, else Yes) is the accept button and comes first in the tab order.
                    var button = new Button { Text = ButtonText(answer), Name = "btn" + answer, TabIndex = 3 - this.buttons.Controls.Count };
                    // Since C# 5, foreach gives each iteration its own answer variable, so each
                    // button reports its own answer.
                    button.Click += (sender, e) => this.Answer(answer);
                    this.buttons.Controls.Add(button);
                    this.accept = button;
                }
            }

            // The text wraps at a width of 480, and its height grows with the number of lines.
            this.text.Size = TextRenderer.MeasureText(this.text.Text, this.text.Font, new Size(480, 0), TextFormatFlags.WordBreak);
            // Width is at least 320. For example, text measuring 200×50 gives a view of 320×122
            // (50 + 32 + the panel's 40).
            this.Size = new Size(Math.Max(320, this.text.Width + 32), this.text.Height + 32 + this.buttons.Height);
            // Refreshing the smart part info hands the chosen accept button to the window.
            this.UpdateSmartPartInfo();
        }

        protected override void UpdateSmartPartInfo(WindowSmartPartInfo smartPartInfoForUpdate)
        {
            base.UpdateSmartPartInfo(smartPartInfoForUpdate);
            smartPartInfoForUpdate.AcceptButton = this.accept;
        }

        private static string ButtonText(MessageBoxResult answer)
        {
            switch (answer)
            {
                case MessageBoxResult.Yes: return "&Ja";
                case MessageBoxResult.No: return "&Nein";
                case MessageBoxResult.Cancel: return "Abbrechen";
                // Ok, and any other value, gets "OK".
                default: return "OK";
            }
        }

        private void Answer(MessageBoxResult answer)
        {
            this.Model.Answer = answer;
            // Only Cancel ends the run as cancelled; No, Yes and OK all end it with Ok, so callers
            // must read Answer.
            this.Model.ActionResult = answer == MessageBoxResult.Cancel ? ModelBase.Action.Cancel : ModelBase.Action.Ok;
            this.RaiseTerminationRequested();
        }
    }

    [CLSCompliant(false)]
    public class MessageWorkItem : StandaloneUIWorkItem<MessageModel, MessageView, ShowMessageParameters, ShowMessageResult>
    {
        public MessageWorkItem([ServiceDependency] IWorkspaceManager workspaceManager, [ServiceDependency] ISmartPartManager smartPartManager)
            : base(workspaceManager, smartPartManager, Constants.Internals.SmartParts.MessageView)
        {
        }

        protected override void OnRunStarted()
        {
            // The message is built here rather than in UpdateWith because the factory needs this
            // work item. Its title parameters default to an empty array.
            this.Model.Message = new MessageFactory(this).CreateMessage(this.Model.Parameters.MessageId)
                                                         .SetTitleParameters(this.Model.Parameters.TitleParameters);
            base.OnRunStarted();
        }

        protected override ShowMessageResult CompleteWithResult()
        {
            return new ShowMessageResult { ResultingAnswers = this.Model.Answer };
        }
    }
}
