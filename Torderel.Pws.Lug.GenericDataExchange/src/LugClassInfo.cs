/*
 * Reads three kinds of mapping attributes from a class through reflection, once, when the object
 * is built, and keeps them for later lookups. It keeps the field id attribute, the history
 * aggregate attribute and the list of sub-aggregate attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    /// <summary>
    /// Container for attributes that can occur on classes.
    /// Available attributes are cached.
    /// </summary>
    internal class LugClassInfo
    {
        /// <summary>
        /// Constructor initializing the values with the attributes on the type.
        /// </summary>
        /// <param name="type">Type of the class we want information from.</param>
        public LugClassInfo(Type type)
        {
            // With a null type nothing is read. All three properties stay null, including the
            // sub-aggregate list, which is not an empty sequence in that case.
            if (type == null)
            {
                return;
            }

            LugFieldInfoForId = type.GetCustomAttribute<LugFieldInfoAttribute>();
            LugHistPersAggAttribute = type.GetCustomAttribute<LugHistPersAggAttribute>();
            // The list is copied once, so enumerating it again does not repeat the reflection
            // lookup.
            LugSubPersAggAttributes = type.GetCustomAttributes<LugSubPersAggAttribute>().ToList();
        }

        /// <summary>
        /// LugFieldInfoAttribute containing the field-id for the class.
        /// </summary>
        public LugFieldInfoAttribute LugFieldInfoForId { get; }

        /// <summary>
        /// Attribute for the History-Aggregate.
        /// </summary>
        public LugHistPersAggAttribute LugHistPersAggAttribute { get; }

        /// <summary>
        /// Attributes for sub-aggregates of the main aggregate.
        /// </summary>
        public IEnumerable<LugSubPersAggAttribute> LugSubPersAggAttributes { get; }
    }
}
