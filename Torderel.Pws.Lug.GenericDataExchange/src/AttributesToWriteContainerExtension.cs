/*
 * Builds the list of property names a container may write for a given object, by reflecting over
 * the object's runtime type. A null object passes null to the container. A non-null object always
 * passes a list, which is empty when no property qualifies.
 */
#region Using directives

using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

#endregion

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal static class AttributesToWriteContainerExtension
    {
        #region Methods

        public static void SetPropertiesToWrite(
            this IAttributesToWriteContainer attributesToWriteContainer,
            object dataObject)
        {
            if (dataObject == null)
            {
                attributesToWriteContainer.OverrideAttributesToWrite(null);
                return;
            }

            List<string> includeFields = new List<string>();

            // Only public properties are inspected. Id and Parent are always dropped, and every
            // other property must pass the field info provider's writeability check.
            foreach (PropertyInfo property in dataObject
                .GetType()
                .GetProperties()
                .Where(property => (property.Name != "Id") && (property.Name != "Parent") && LugEnvironment.LugFieldInfoProvider.IsWriteable(property)))
            {
                includeFields.Add(property.Name);
            }

            attributesToWriteContainer.OverrideAttributesToWrite(includeFields);
        }

        #endregion
    }
}
