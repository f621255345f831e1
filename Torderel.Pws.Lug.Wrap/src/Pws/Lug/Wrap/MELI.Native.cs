/*
 * The other half of MELIMessageList: the engine's one message list. Texts are "#LN" with the message's five-digit
 * number, then its text; the width is not looked at (the engine does not wrap lines).
 */
using System;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap.MELI
{
    public partial class MELIMessageList
    {
        /// <summary>
        /// The engine's message list.
        /// </summary>
        public static MELIMessageList GetMsgList()
            { return WrapperBase.Borrow<MELIMessageList>(global::LugEngine.MessageList.Current); }
        public int GetNumOfEntries()
            { return Native<global::LugEngine.MessageList>().Count; }
        public MELIMessage this[int index]
            { get { return WrapperBase.Borrow<MELIMessage>(Native<global::LugEngine.MessageList>()[index]); } }
        /// <summary>
        /// Removes every message.
        /// </summary>
        public void Reset()
            { Native<global::LugEngine.MessageList>().Reset(); }
        /// <summary>
        /// All texts joined by the line separator; false, with an empty text, while the list is empty.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetMultiMessageText(out string ret, string lineSeparator, ushort width, string helpId, EMsgParameter parameter)
        {
            ret = Native<global::LugEngine.MessageList>().GetMultiMessageText(lineSeparator) ?? string.Empty;
            return ret.Length > 0;
        }
        /// <summary>
        /// The text of the message with the index; false, with an empty text, for an index without one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetText(int index, out string text, ushort width, string helpId, EMsgParameter parameter)
        {
            text = Native<global::LugEngine.MessageList>().GetText(index) ?? string.Empty;
            return text.Length > 0;
        }
    }
}
