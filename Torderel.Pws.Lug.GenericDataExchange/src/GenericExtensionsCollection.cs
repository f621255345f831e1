/*
 * Scans assemblies for concrete classes that implement the extension contracts or the business
 * action contract. It creates one instance of each class through its parameterless constructor and
 * files the instances in four lookup tables, keyed by class ID, business object type, API version
 * and action name. The two public RegisterXFromAssembly methods pick the types and hand each
 * instance to a private Register method. The Get methods are the read side used while requests
 * run. Every registration pass and every Get method takes the lock on this instance, so none of
 * these lookups sees a pass half done.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    /// <summary>
    /// Collects all extensions that can be used by LUG requests
    /// </summary>
    internal sealed class GenericExtensionsCollection : IGenericExtensionsCollection
    {
        /// <summary>
        /// Keyed by IPersAggExtension.ClassId, so there is one extension per class ID;
        /// Dictionary.Add throws ArgumentException for a second extension with the same ID.
        /// </summary>
        private readonly IDictionary<int, IPersAggExtension> persAggExtensions = new Dictionary<int, IPersAggExtension>();
        /// <summary>
        /// Keyed by exact business object type; one extension instance may appear under several
        /// types that share an API version.
        /// </summary>
        private readonly IDictionary<Type, IBusinessObjectExtension> businessObjectExtensions = new Dictionary<Type, IBusinessObjectExtension>();
        /// <summary>
        /// Keyed by API version; the same data provider instance appears once for each version it
        /// lists.
        /// </summary>
        private readonly IDictionary<int, IDataProviderExtension> dataProviderExtensions = new Dictionary<int, IDataProviderExtension>();
        /// <summary>
        /// Keyed by the name from BusinessActionAttribute; unlike the other tables, a repeated name
        /// is ignored rather than rejected.
        /// </summary>
        private readonly IDictionary<string, IBusinessAction> businessActions = new Dictionary<string, IBusinessAction>();

        /// <summary>
        /// Registers all implementations for PersonAggregateExtension, BusinessObjectExtension and IDataProviderExtension in the given assembly that
        /// don't belongs to a given namespace.
        /// </summary>
        /// <param name="assembly">Assembly to search for implementations of the above mentioned interfaces.</param>
        /// <param name="targetNamespace">If given, it can be used to limit the namespace to be search in.</param>        
        public void RegisterExtensionsFromAssembly(Assembly assembly, string targetNamespace)
        {
            // A null assembly is a no-op rather than an error.
            if (assembly == null)
            {
                return;
            }

            // Abstract classes, interfaces, structs and types outside targetNamespace are skipped;
            // the filter runs lazily while the loop below enumerates it inside the lock.
            var genericExtensions =
                from t in assembly.GetTypes()
                where t.IsClass && !t.IsAbstract && IsInNamespace(t, targetNamespace)
                select t;

            lock (this)
            {
                // The checks are ordered, so a class that implements several extension interfaces
                // is registered only under the first match: pers agg, then business object, then
                // data provider. Activator.CreateInstance needs a public parameterless constructor
                // and throws otherwise.
                foreach (Type extensionType in genericExtensions)
                {
                    if (typeof(IPersAggExtension).IsAssignableFrom(extensionType))
                    {
                        RegisterPersAggExtension(Activator.CreateInstance(extensionType) as IPersAggExtension);
                    }
                    else if (typeof(IBusinessObjectExtension).IsAssignableFrom(extensionType))
                    {
                        RegisterBusinessObjectExtension(Activator.CreateInstance(extensionType) as IBusinessObjectExtension);
                    }
                    else if (typeof(IDataProviderExtension).IsAssignableFrom(extensionType))
                    {
                        RegisterDataProviderExtension(Activator.CreateInstance(extensionType) as IDataProviderExtension);
                    }
                }
            }
        }

        /// <summary>
        /// Checks, if any extensions have been already registered
        /// </summary>
        /// <returns>
        /// false - no extensions registered
        /// true - at least one extensions has been registered
        /// </returns>
        public bool HasRegisteredExtensions()
        {
            // True as soon as any of the three extension tables has an entry; registered business
            // actions are not counted.
            return persAggExtensions.Any() || businessObjectExtensions.Any() || dataProviderExtensions.Any();
        }

        /// <summary>
        /// Registers all implementations for IBusinessAction in the given assembly that
        /// don't belongs to a given namespace.
        /// </summary>
        /// <param name="assembly">Assembly to search for implementations of the above mentioned interfaces.</param>
        /// <param name="targetNamespace">If given, it can be used to limit the namespace to be search in.</param>
        public void RegisterBusinessActionsFromAssembly(Assembly assembly, string targetNamespace)
        {
            if (assembly == null)
            {
                return;
            }

            // Same filter as for extensions, with the IBusinessAction check folded into the query.
            var businessActionExtensions = from t in assembly.GetTypes()
                                           where t.IsClass && !t.IsAbstract && IsInNamespace(t, targetNamespace) && typeof(IBusinessAction).IsAssignableFrom(t)
                                           select t;

            lock (this)
            {
                foreach (Type businessActionType in businessActionExtensions)
                {
                    // A class whose BusinessActionAttribute is missing or carries an empty name is
                    // still instantiated here, but RegisterBusinessAction then drops it.
                    RegisterBusinessAction(Activator.CreateInstance(businessActionType) as IBusinessAction);
                }
            }
        }

        /// <summary>
        /// Gets the IPersAggExtension that is registered for the given classId.
        /// </summary>
        /// <param name="apiVersion">ApiVersion of the calling BusinessObject</param>
        /// <param name="classId">Class ID to get the extensions for (maps to the CIEL persagg)</param>
        /// <returns>The IPersAggExtensions that is registered for the given ClassId. Null if no such extension is available.</returns>
        public IPersAggExtension GetPersAggExtension(int apiVersion, int classId)
        {            
            lock (this)
            {
                IPersAggExtension persAggExtension;

                if (persAggExtensions.TryGetValue(classId, out persAggExtension))
                {
                    // An extension whose ApiVersions is null serves every API version; otherwise
                    // it is returned only for listed versions, so an extension listing 1 and 2
                    // yields null for version 3.
                    if(persAggExtension.ApiVersions == null || persAggExtension.ApiVersions.Contains(apiVersion))
                    {
                        return persAggExtension;
                    }
                }
            }           
            return null;
        }

        /// <summary>
        /// Gets the IBusinessObject registered for the given BusinessObject type.
        /// </summary>
        /// <param name="businessObjectType">Type of the BusinessObjekt the extension should be registered for</param>
        /// <returns>The IBusinessObject that is registered for the given businessObjectType. Null if no BusinessObject is available.</returns>        
        public IBusinessObjectExtension GetBusinessObjectExtension(Type businessObjectType)
        {   
            lock (this)
            {
                IBusinessObjectExtension businessObjectExtension;
                // Exact type match only: an extension registered for a base type is not found for
                // a derived business object type.
                if (businessObjectExtensions.TryGetValue(businessObjectType, out businessObjectExtension))
                {
                    return businessObjectExtension;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the IDataProviderExtensions that is registered for the given apiVersion.
        /// </summary>
        /// <param name="apiVersion">The apiVersion the extension should be registered for.</param>
        /// <returns>The IDataProviederExtensions that is registered for the given apiVersion. Null if no DataProviderExtension is available.</returns>
        public IDataProviderExtension GetDataProviderExtension(int apiVersion)
        {            
            lock (this)
            {
                IDataProviderExtension dataProviderExtension;
                // Lookup by exact API version, with no fallback to a lower version.
                if (dataProviderExtensions.TryGetValue(apiVersion, out dataProviderExtension))
                {
                    return dataProviderExtension;
                }
            }            
            return null;
        }

        /// <summary>
        /// Gets the IBusinessAction registered under the given name.
        /// </summary>
        /// <param name="businessActionName">Name under which the business action is registered</param>
        /// <returns>The IBusinessAction that is registered under the given name. Null if no BusinessAction is available.</returns>        
        public IBusinessAction GetBusinessAction(string businessActionName)
        {
            lock (this)
            {
                IBusinessAction action;

                // Names are matched with the default string comparer, which is ordinal and
                // case-sensitive.
                if (businessActions.TryGetValue(businessActionName, out action))
                {
                    return action;
                }
            }            
            return null;
        }

        /// <summary>
        /// Checks, if the classes namespace starts with the target namespace
        /// </summary>
        /// <param name="type">Class CLR type</param>
        /// <param name="targetNamespace">Namespace to search for</param>
        /// <returns>True if namespace starts with target namespace</returns>
        private static bool IsInNamespace(Type type, string targetNamespace)
        {
            // Types without a namespace never match. A null targetNamespace becomes the empty
            // string, which every namespace starts with, so null means no limit; otherwise this is
            // an ordinal prefix test, e.g. target A.B accepts types in A.B and A.B.C.
            if (type != null && type.Namespace != null)
            {
                return type.Namespace.StartsWith(targetNamespace ?? string.Empty, StringComparison.Ordinal);
            }

            return false;
        }

        /// <summary>
        /// Registers the given extension.
        /// </summary>
        /// <param name="extension">The person aggregate extension.</param>
        private void RegisterPersAggExtension(IPersAggExtension extension)
        {
            // A second extension for the same ClassId makes Add throw, which ends the current
            // registration pass.
            persAggExtensions.Add(extension.ClassId, extension);
        }

        /// <summary>
        /// Gets the API Version of the BusinessObjects. If no API version exists, it returns the default 1
        /// </summary>
        /// <param name="businessObjectType">The BusinessObjects type</param>
        /// <returns>the API version of the BusinessObjects. Default is 1</returns>
        private static int GetBusinessObjectApiVersion(Type businessObjectType)
        {
            // A null type and a type without ApiVersionAttribute both count as API version 1.
            if (businessObjectType == null)
            {
                return 1;                                
            }

            ApiVersionAttribute customAttribute = businessObjectType.GetCustomAttribute<ApiVersionAttribute>();

            return customAttribute == null ? 1 : customAttribute.Version;
        }

        /// <summary>
        /// Registers the given extension.
        /// </summary>
        /// <param name="extension">The business object extension.</param>
        private void RegisterBusinessObjectExtension(IBusinessObjectExtension extension)
        {
            // handle collection of BusinessObjects
            if (extension.BusinessObjectTypes != null)
            {
                // Maps each API version found in BusinessObjectTypes to the instance used for it,
                // so types sharing a version share one instance, and each distinct version gets
                // its own instance with its own BusinessObjectVersion.
                var versionToObjectExtensions = new Dictionary<int, IBusinessObjectExtension>();

                // The scanned instance serves the first version encountered; after each
                // registration this variable is set to null, so the next new version gets a fresh
                // instance of the same class.
                IBusinessObjectExtension boExtension = extension;
                // Trace for types T1 (version 1), T2 (version 3) and T3 (version 1): T1 gets the
                // scanned instance with version 1, T2 a new instance with version 3, and T3 finds
                // version 1 in the map and reuses the scanned instance.
                foreach (Type type in extension.BusinessObjectTypes)
                {                    
                    // get the BusinessObject version
                    var apiVersion = GetBusinessObjectApiVersion(type);

                    IBusinessObjectExtension relatedObjectExtension;
                    if (!versionToObjectExtensions.TryGetValue(apiVersion, out relatedObjectExtension))
                    {
                        // was 1st boc
                        if (boExtension == null)
                        {
                            // had been decorated => create a new instance
                            boExtension = Activator.CreateInstance(extension.GetType()) as IBusinessObjectExtension;
                        }
                        
                        versionToObjectExtensions[apiVersion] = boExtension;
                    }
                    else
                    {
                        boExtension = relatedObjectExtension;
                    }
                    
                    // additional null check is needed to support decorated extensions
                    if (boExtension != null)
                    {
                        boExtension.BusinessObjectVersion = apiVersion;
                        // Add throws if another extension already claims the type or the type
                        // appears twice in BusinessObjectTypes.
                        businessObjectExtensions.Add(type, boExtension);

                        // do not use the decorator any more. 
                        // This could lead to a BO)xtension mix if the first BO has version 3 and the second version 7
                        boExtension = null;
                    }
                }
            }
            else if (extension.BusinessObjectType != null)
            {
                // BusinessObjectTypes takes precedence; BusinessObjectType is used only when the
                // list is null, and an extension with both null is not registered at all.
                extension.BusinessObjectVersion = GetBusinessObjectApiVersion(extension.BusinessObjectType);
                businessObjectExtensions.Add(extension.BusinessObjectType, extension);                
            }
        }

        /// <summary>
        /// Registers the given extension.
        /// </summary>
        /// <param name="extension">The data provider extension.</param>
        private void RegisterDataProviderExtension(IDataProviderExtension extension)
        {
            if (extension.ApiVersions != null)
            {
                // If ApiVersions is null nothing is registered; a version already taken by another
                // data provider, or listed twice, makes Add throw.
                foreach (int apiVersion in extension.ApiVersions)
                {
                    dataProviderExtensions.Add(apiVersion, extension);
                }
            }
        }

        /// <summary>
        /// Registers the given extension.
        /// </summary>
        /// <param name="businessAction">The business action.</param>
        private void RegisterBusinessAction(IBusinessAction businessAction)
        {
            if (businessAction == null)
            {
                return;
            }

            string businessActionName = GetBusinessActionName(businessAction);

            // Empty names are dropped, and the first action registered under a name wins; later
            // ones are skipped without error.
            if (!string.IsNullOrEmpty(businessActionName) && !businessActions.ContainsKey(businessActionName))
            {
                businessActions.Add(businessActionName, businessAction);
            }
        }

        /// <summary>
        /// Retrieves the name of the given business action.
        /// </summary>
        /// <param name="businessAction">The business action.</param>
        /// <returns>The name of the given business action.</returns>
        private static string GetBusinessActionName(IBusinessAction businessAction)
        {
            // Only a BusinessActionAttribute declared on the concrete class itself counts, since
            // inherit is false, and only the first if several are present.
            var actionAttribute = businessAction.GetType().GetCustomAttributes(typeof(BusinessActionAttribute), false).FirstOrDefault() as BusinessActionAttribute;

            if (actionAttribute != null)
            {
                return actionAttribute.ActionName;
            }

            return string.Empty;
        }
    }
}
