/*
 * Stand-in for the native payroll engine: its message list (MELI). The engine appends a message for each value
 * it refuses and each action that fails; the list lives until somebody resets it. A message's block holds its
 * type at offset 0 and its number at offset 4, as the wrappers read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LugEngine
{
    public class MessageList : EngineObject
    {
        public const int TypeNote = 268435520;
        public const int TypeWarning = 805306416;
        public const int TypeError = 1073741872;

        private readonly List<Message> messages = new List<Message>();

        private MessageList() : base("MELIMessageList")
        {
        }

        /// <summary>The engine's one message list.</summary>
        public static MessageList Current { get; } = Create();

        public int Count
        {
            get
            {
                lock (this.messages)
                {
                    return this.messages.Count;
                }
            }
        }

        /// <summary>Adds an error message with its number and text.</summary>
        public static void Error(int number, string text)
        {
            Current.Add(TypeError, number, text);
        }

        public void Add(int type, int number, string text)
        {
            var message = new Message(type, number, text);
            NativeHeap.Alloc(message, 8);
            lock (this.messages)
            {
                this.messages.Add(message);
            }
        }

        public Message this[int index]
        {
            get
            {
                lock (this.messages)
                {
                    return index >= 0 && index < this.messages.Count ? this.messages[index] : null;
                }
            }
        }

        /// <summary>The text of one message as the engine shows it: "#LN" and the five-digit number, then the text.</summary>
        public string GetText(int index)
        {
            return this[index]?.FullText;
        }

        /// <summary>All texts, one after the other, joined by the separator; null when the list is empty.</summary>
        public string GetMultiMessageText(string separator)
        {
            lock (this.messages)
            {
                return this.messages.Count == 0 ? null : string.Join(separator ?? Environment.NewLine, this.messages.Select(m => m.FullText));
            }
        }

        public void Reset()
        {
            List<Message> old;
            lock (this.messages)
            {
                old = this.messages.ToList();
                this.messages.Clear();
            }
            foreach (var message in old)
            {
                NativeHeap.Free(message.Address);
            }
        }

        private static MessageList Create()
        {
            var list = new MessageList();
            NativeHeap.Alloc(list);
            return list;
        }

        public class Message : EngineObject
        {
            internal Message(int type, int number, string text) : base("MELIMessage")
            {
                this.Type = type;
                this.Number = number;
                this.Text = text;
            }

            public int Type { get; }

            public int Number { get; }

            public string Text { get; }

            public string FullText => string.Format(System.Globalization.CultureInfo.InvariantCulture, "#LN{0:00000} {1}", this.Number, this.Text);

            public override void AfterAlloc(IntPtr block)
            {
                NativeHeap.WriteInt32(block, 0, this.Type);
                NativeHeap.WriteInt32(block, 4, this.Number);
            }
        }
    }
}
