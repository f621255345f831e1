/*
 * Extension methods that expose the environment's business-object id and parent accessors on any
 * object, so ContextGraph can walk from an item up through its parents without knowing their
 * types.
 */
namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal static class ObjectExtension
    {
        public static string GetId(this object item)
        {
            return LugEnvironment.GetBusinessObjectId(item);
        }

        public static void SetId(this object item, string id)
        {
            LugEnvironment.SetBusinessObjectId(item, id);
        }

        public static object GetParent(this object item)
        {
            return LugEnvironment.GetBusinessObjectParent(item);
        }

        public static void SetParent(this object item, object parent)
        {
            LugEnvironment.SetBusinessObjectParent(item,parent);
        }
    }
}
