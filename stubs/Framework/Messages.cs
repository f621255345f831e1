/*
 * Stand-in for the framework's message objects (Torderel.Framework.Messages): a service creates a message
 * object for its caller under a message key and fills its title, text, identification (the message code)
 * and severity; the caller shows it.
 */
using Torderel.Framework.Messages;
using Torderel.Framework.WorkItemModel;

[assembly: DefaultService(typeof(IMessageManager), typeof(MessageManager))]

namespace Torderel.Framework.Messages
{
    public enum MessageSeverity
    {
        None,
        Warning,
        Error
    }

    public interface IMessageObject
    {
        /// <summary>The message key it was created under.</summary>
        string Key { get; }

        string Title { get; set; }

        string Text { get; set; }

        string Identification { get; set; }

        MessageSeverity Severity { get; }

        void SetSeverity(MessageSeverity severity);
    }

    public interface IMessageManager
    {
        IMessageObject CreateMessageObject(string key);
    }

    public class MessageManager : IMessageManager
    {
        public IMessageObject CreateMessageObject(string key)
        {
            return new MessageObject(key);
        }
    }

    public class MessageObject : IMessageObject
    {
        public MessageObject(string key)
        {
            this.Key = key;
        }

        public string Key { get; }

        public string Title { get; set; }

        public string Text { get; set; }

        public string Identification { get; set; }

        public MessageSeverity Severity { get; private set; }

        public void SetSeverity(MessageSeverity severity)
        {
            this.Severity = severity;
        }
    }
}
