/*
 * Tracks the current position inside a nested request as a stack of segments and renders it as a
 * slash-separated path. Callers push a segment on entering a type, property or array element and
 * pop it on leaving, so pushes and pops must be paired. One shared instance is used by all
 * callers.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.DataExchange
{
    internal class RequestPath
    {
        #region Fields

        private Stack<string> requestPathStack;

        private static RequestPath instance;

        #endregion Fields

        #region Methods

        public static RequestPath GetInstance()
        {
            return instance ?? (instance = new RequestPath());
        }

        private RequestPath()
        {
            requestPathStack = new Stack<string>();
        }

        public void Push(System.Type type, string propertyName)
        {
            var property = type.GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty);
            // A missing property or one without a DataMember name falls back to propertyName.
            var propertyAttribute = property?.GetCustomAttribute(typeof(DataMemberAttribute));
            var datamemberName = (propertyAttribute as DataMemberAttribute)?.Name;

            Push(datamemberName ?? propertyName);
        }

        public void Push(System.Type type)
        {
            // When there is no DataContract attribute, or it has no Name, type.Name is used.
            var typeAttribute = type.GetCustomAttributes(typeof(DataContractAttribute)).FirstOrDefault();
            var datamemberName = (typeAttribute as DataContractAttribute)?.Name;

            Push(datamemberName ?? type.Name);
        }

        public void Push(int index)
        {
            // The invariant culture keeps index segments as plain digits, for example 3 becomes
            // "3".
            Push(index.ToString(CultureInfo.InvariantCulture));
        }

        public void Push(string s)
        {
            requestPathStack.Push(s);
        }

        public void Pop()
        {
            // Pop on an empty stack throws InvalidOperationException, so an unpaired Pop fails.
            requestPathStack.Pop();
        }

        public void Clear()
        {
            requestPathStack.Clear();
        }

        public string GetRequestPath()
        {
            var result = "";

            // A Stack enumerates from the newest segment, so prepending each one puts the oldest
            // first. Pushing "Employee" then 2 gives "/Employee/2", and an empty stack gives "".
            foreach (string segment in requestPathStack)
            {
                result = "/" + segment + result;
            }

            return result;
        }

        #endregion Methods
    }
}
