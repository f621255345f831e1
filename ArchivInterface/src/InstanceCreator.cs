/*
 * Finds the first concrete class that implements a requested type and creates it with the given
 * constructor arguments. An optional attribute filter can narrow the search. The calling assembly
 * is searched first. After that come the Archiv*.dll assemblies from the calling assembly's
 * directory, which are loaded once and kept in a static list. For a generic requested type, the
 * match is made on the generic interface definition, and the found type is closed with the
 * requested type arguments. A TypeLoadException is thrown when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Linq.Expressions;

namespace ArchivInterface
{
    public static class InstanceCreator
    {
        /// <summary>
        /// Null until the first lookup, which fills it through LoadAssemblies.
        /// </summary>
        private static IList<Assembly> assemblies;

        public static T GetInstanceOf<T>(params object[] arguments) where T : class
        {
            // Attribute as the filter type with a null selector switches attribute filtering off.
            return GetInstanceOf<T, Attribute>(Assembly.GetCallingAssembly(), null, arguments);
        }

        public static T1 GetInstanceOf<T1, T2>(Func<T2, bool> attributeSelector, params object[] arguments) where T1 : class where T2 : Attribute
        {
            return GetInstanceOf<T1, T2>(Assembly.GetCallingAssembly(), attributeSelector, arguments);
        }

        private static T1 GetInstanceOf<T1, T2>(Assembly callingAssembly, Func<T2, bool> attributeSelector, object[] arguments) where T1 : class where T2 : Attribute
        {
            if (assemblies == null)
            {
                assemblies = new List<Assembly>();
                LoadAssemblies();
            }

            var typeToSearch = typeof(T1);
            // When true, the attribute clause of the predicate always matches, and the selector is
            // never called.
            var defaultAttribute = typeof(T2) == typeof(Attribute);

            T1 instance = null;

            Expression<Func<Type, bool>> predicate;
            if(typeToSearch.IsGenericType)
            {
                // With a selector, the selector decides and receives null for types that lack the
                // attribute. For example, requesting IRepository<Customer> matches a class
                // Repository<T> that implements IRepository<T>, which is then built as
                // Repository<Customer>.
                predicate = t => !t.IsInterface && !t.IsAbstract
                                 && t.IsGenericTypeDefinition
                                 && t.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeToSearch.GetGenericTypeDefinition())
                                 && (defaultAttribute
                                     || (t.GetCustomAttribute<T2>() != null && attributeSelector == null)
                                     || (attributeSelector != null && attributeSelector(t.GetCustomAttribute<T2>())));
            }
            else
            {
                predicate = t => !t.IsInterface && !t.IsAbstract
                                 && typeToSearch.IsAssignableFrom(t)
                                 && (defaultAttribute
                                     || (t.GetCustomAttribute<T2>() != null && attributeSelector == null)
                                     || (attributeSelector != null && attributeSelector(t.GetCustomAttribute<T2>())));
            }

            // The first type in GetTypes order that matches wins.
            var foundType = callingAssembly.GetTypes().FirstOrDefault(predicate.Compile());
            if (foundType != null)
            {
                instance = InstanceCreator.CreateInstance<T1>(foundType, typeToSearch, arguments);
            }

            // The loaded assemblies are searched in file order, and the loop stops at the first
            // match.
            if (instance == null)
            {
                foreach (var assembly in assemblies)
                {
                    foundType = assembly.GetTypes().FirstOrDefault(predicate.Compile());

                    if (foundType != null)
                    {
                        instance = InstanceCreator.CreateInstance<T1>(foundType, typeToSearch, arguments);
                        break;
                    }
                }
            }

            if (instance == null)
            {
                throw new TypeLoadException(string.Format("An implemtation of type {0} is not found", typeToSearch));
            }

            return instance;
        }

        private static T CreateInstance<T>(Type foundType, Type searchedType, params object[] args) where T : class
        {
            T instance;

            if (searchedType.IsGenericType)
            {
                // Activator picks the constructor that fits the arguments. If none fits, it throws
                // MissingMethodException.
                instance = (T)Activator.CreateInstance(foundType.MakeGenericType(searchedType.GenericTypeArguments), args);
            }
            else
            {
                instance = (T)Activator.CreateInstance(foundType, args);
            }

            return instance;
        }

        private static void LoadAssemblies()
        {
            // If no directory can be taken from the assembly's location, the application base
            // directory is used.
            string path = Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);

            if (path == null)
            {
                path = AppDomain.CurrentDomain.BaseDirectory;
            }

            foreach (var fileName in Directory.GetFiles(path, "Archiv*.dll"))
            {
                try
                {
                    // Files that are not .NET assemblies throw BadImageFormatException and are
                    // skipped.
                    assemblies.Add(Assembly.LoadFrom(fileName));
                }
                catch (BadImageFormatException)
                {
                    //Not a valid assembly
                }
            }
        }
    }
}
