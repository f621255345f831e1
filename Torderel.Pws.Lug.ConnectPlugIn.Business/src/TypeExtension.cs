/*
 * Reports whether a type is BusinessObject or derives from it. A null type gives false.
 */
using System;
using Torderel.Framework.ServiceBus;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    internal static class TypeExtension
    {
        public static bool IsBusinessObject(this Type type)
        {
            return type != null && (type.IsSubclassOf(typeof(BusinessObject)) || type == typeof(BusinessObject));
        }
    }
}
