/*
 * Reads and sets Id and Parent on objects known only as object, acting only when they are
 * BusinessObject instances. For any other type the getters return null and the setters do nothing.
 */
using Torderel.Framework.ServiceBus;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    internal static class ObjectExtension
    {
        public static string GetId(this object item)
        {
            return (item as BusinessObject)?.Id;
        }
        
        public static void SetId(this object item, string id)
        {
            if (item is BusinessObject businessObject)
            {
                businessObject.Id = id;
            }
        }

        public static object GetParent(this object item)
        {
            return (item as BusinessObject)?.Parent;
        }
        
        public static void SetParent(this object item, object parent)
        {
            // Both sides must be BusinessObjects, so passing null or a non-business parent leaves
            // the existing Parent unchanged and does not clear it.
            if (item is BusinessObject businessObject && parent is BusinessObject parentBusinessObject)
            {
                businessObject.Parent = parentBusinessObject;
            }
        }
    }
}
