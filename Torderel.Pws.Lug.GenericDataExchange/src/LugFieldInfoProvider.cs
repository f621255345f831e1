/*
 * Caches reflection results for business-object types and their properties, so each attribute
 * lookup runs only once per type or property. Per-type data comes from a LugClassInfo built from
 * the type on first request and kept in classLookup, and the type-level getters only read members
 * of that cached object. Property lookups read LugFieldInfoAttribute through reflection and cache
 * the result, including a null. Each dictionary is guarded by its own lock, and IsWriteable builds
 * on the property lookup.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal class LugFieldInfoProvider
    {
        /// <summary>
        /// One entry per type ever requested; nothing is ever removed, so the cache grows with the
        /// number of distinct types seen.
        /// </summary>
        private readonly Dictionary<Type , LugClassInfo> classLookup;
        private readonly Dictionary<PropertyInfo , LugFieldInfoAttribute> fieldLookup;

        public LugFieldInfoAttribute GetLugFieldInfoAttribute(Type type)
        {
            if (type == null)
            {
                return null;
            }

            var lugClassInfo = this.GetOrCreateLugClassInfo(type);

            return lugClassInfo.LugFieldInfoForId;
        }

        public LugFieldInfoAttribute GetLugFieldInfoAttribute(PropertyInfo propertyInfo)
        {
            if (propertyInfo == null)
            {
                return null;
            }

            LugFieldInfoAttribute lugFieldInfoAttribute;

            lock (this.fieldLookup)
            {
                // A property without the attribute is cached as null, so later calls for it also
                // skip reflection.
                if (!this.fieldLookup.TryGetValue(propertyInfo , out lugFieldInfoAttribute))
                {
                    lugFieldInfoAttribute = propertyInfo.GetCustomAttribute<LugFieldInfoAttribute>();

                    this.fieldLookup.Add(propertyInfo , lugFieldInfoAttribute);
                }
            }

            return lugFieldInfoAttribute;
        }

        public LugHistPersAggAttribute GetLugHistPersAggAttribute(Type type)
        {
            if (type == null)
            {
                return null;
            }

            var lugClassInfo = this.GetOrCreateLugClassInfo(type);

            return lugClassInfo.LugHistPersAggAttribute;
        }

        public IEnumerable<LugSubPersAggAttribute> GetLugSubPersAggAttributes(Type type)
        {
            if (type == null)
            {
                return null;
            }

            var lugClassInfo = this.GetOrCreateLugClassInfo(type);

            return lugClassInfo.LugSubPersAggAttributes;
        }

        public bool IsWriteable(PropertyInfo propertyInfo)
        {
            if (propertyInfo == null)
            {
                return false;
            }

            var lugFieldInfoAttribute = this.GetLugFieldInfoAttribute(propertyInfo);

            // A property lacking the attribute counts as not writeable, the same answer as for a
            // null property.
            if (lugFieldInfoAttribute == null)
            {
                return false;
            }

            return !lugFieldInfoAttribute.ReadOnly;
        }

        public LugFieldInfoProvider()
        {
            this.classLookup = new Dictionary<Type , LugClassInfo>();
            this.fieldLookup = new Dictionary<PropertyInfo , LugFieldInfoAttribute>();
        }

        private LugClassInfo GetOrCreateLugClassInfo(Type type)
        {
            LugClassInfo lugClassInfo;
            
            // The check and the insert run under one lock, so two callers cannot both add the same
            // type, which Dictionary.Add would reject with an exception.
            lock (this.classLookup)
            {
                if (!this.classLookup.TryGetValue(type , out lugClassInfo))
                {
                    lugClassInfo = new LugClassInfo(type);

                    this.classLookup.Add(type , lugClassInfo);
                }
            }

            return lugClassInfo;
        }
    }
}
