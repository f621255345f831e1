namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;

using System.Reflection;

/// <summary>
/// Interface used by (inhouse) extensions to register the extensions to deal with.
/// </summary>
public interface IGenericExtensionsCollection
{
    /// <summary>
    /// Registers the extensions licensed all found within the specified assembly in the the defined namespace.
    /// Applies only for the assembly containg the currently registered extensions.
    /// </summary>
    /// <param name="assembly">The assembly to search for extensions.</param>
    /// <param name="targetNamespace">Only take extensions in consideration that are defined within a certain namespace.</param>
    void RegisterExtensionsFromAssembly(Assembly assembly, string targetNamespace);
    
    /// <summary>
    /// Indicates wether or not the registry holds any extensions.
    /// </summary>
    /// <returns>The flag</returns>
    bool HasRegisteredExtensions();

    /// <summary>
    /// Registers the business actions from specified assembly and namespace.
    /// </summary>
    /// <param name="assembly">The assembly to search for business actions.</param>
    /// <param name="targetNamespace">Only take business actions in consideration that are defined within a certain namespace.</param>
    void RegisterBusinessActionsFromAssembly(Assembly assembly, string targetNamespace);
}
