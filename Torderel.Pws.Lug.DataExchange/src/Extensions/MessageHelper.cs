/*
 * Copies the payroll system's global message list into a caller's AdditionalMessage collection.
 * Each readable entry's text is tidied and given an LN id and a lower-case severity. It is added
 * only if no equal message is already present, and the global list is then reset so the same
 * entries are not copied again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Torderel.Pws.Lug.DataExchange.ErrorMessages;
using Torderel.Pws.Lug.Wrap.MELI;
using Torderel.Pws.PwsBasis.DxClient.Lohn.Interface;

namespace Torderel.Pws.Lug.DataExchange.Extensions
{
    internal static class MessageHelper
    {
        public static bool HasMessagesInMessageList()
        {
            return MELIMessageList.GetMsgList().GetNumOfEntries() > 0;
        }
        
        /// <summary>
        /// Does nothing, and leaves the global list untouched, when that list is empty or
        /// resultList is null.
        /// </summary>
        public static void ExtractMessagesFromMessageList([CanBeNull] ICollection<AdditionalMessage> resultList)
        {
            if (!HasMessagesInMessageList() || resultList == null)
            {
                return;
            }
            
            MELIMessageList list = MELIMessageList.GetMsgList();

            for (int i = 0; i < list.GetNumOfEntries(); ++i)
            {
                MELIMessage message = list[i];
                string str = null;
                
                if (list.GetText(i, ref str))
                {
                    // After the » markers and newlines are removed, ": " is inserted eight
                    // characters after the first '#', so "#1234567 x" becomes "#1234567:  x". With
                    // no '#', IndexOf gives -1 and the insert lands at position 7. Text shorter
                    // than the insert position makes Insert throw.
                    str = str.Replace("»", string.Empty);
                    str = str.Replace("\n", string.Empty);
                    int index = str.IndexOf("#", StringComparison.Ordinal);
                    str = str.Insert(index + 8, ": ");
                    AdditionalMessage messageToAdd = new AdditionalMessage
                                                     {
                                                         Id = string.Format(System.Globalization.CultureInfo.InvariantCulture, "LN{0:00000}", message.Number),
                                                         Description = str,
                                                         Severity = ConvertMessageSeverityToString(ConvertMessageTypeToSeverity(message.Type)),
                                                         HelpUri = "",
                                                         AffectedFields = null,
                                                     };
 
                    // A message already in the collection, for example from an earlier run, is not
                    // added twice.
                    if (!resultList.Any(m => AreMessagesEqual(m, messageToAdd)))
                    {
                        resultList.Add(messageToAdd);
                    }
                }
            }
            
            list.Reset();
        }
        
        /// <summary>
        /// Normal errors map to Error, plain messages to Warning, and every other type to Info.
        /// </summary>
        private static MessageSeverity ConvertMessageTypeToSeverity(MELIMessage.EMsgType type)
        {
            if (type == MELIMessage.EMsgType.melimsgtype_FehlerNormal)
            {
                return MessageSeverity.Error;
            }
            
            if (type == MELIMessage.EMsgType.melimsgtype_Meldung)
            {
                return MessageSeverity.Warning;
            }
            
            return MessageSeverity.Info;
        }
    
        public static string ConvertMessageSeverityToString(this MessageSeverity severity)
        {
            // Returns the enum name in lower case, for example "error".
            return severity.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Two nulls are equal. Otherwise ids, descriptions and help links are compared ordinally,
        /// and affected fields must both be null or hold equal items in the same order.
        /// </summary>
        private static bool AreMessagesEqual(AdditionalMessage message1, AdditionalMessage message2)
        {
            if (message1 == null && message2 == null)
            {
                return true;
            }

            if (message1 == null || message2 == null)
            {
                return false;
            }
            
            bool equalAffectedFields = message1.AffectedFields == null && message2.AffectedFields == null;
            if (message1.AffectedFields != null && message2.AffectedFields != null)
            {
                equalAffectedFields = message1.AffectedFields.SequenceEqual(message2.AffectedFields);
            }
            
            return
                (string.CompareOrdinal(message1.Id, message2.Id) == 0) &&
                (message1.Severity == message2.Severity) &&
                (string.CompareOrdinal(message1.Description, message2.Description) == 0) &&
                (string.CompareOrdinal(message1.HelpUri, message2.HelpUri) == 0) &&
                equalAffectedFields;
        }
    }
}
