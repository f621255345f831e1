/*
 * Stand-in for the framework's object builder attributes (Torderel.Framework.ObjectBuilder): they tell
 * WorkItem.BuildUp which constructor to call and which parameters and properties to fill from the services;
 * a class marked [Service] in a plug-in's assembly is built and registered as a service when the plug-in loads.
 */
using System;

namespace Torderel.Framework.ObjectBuilder
{
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class InjectionConstructorAttribute : Attribute
    {
    }

    /// <summary>A parameter or property filled from the work item's services.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public class DependencyAttribute : Attribute
    {
        public bool Required { get; set; } = true;
    }
}

namespace Torderel.Framework.ObjectBuilder
{
    /// <summary>A class that the plug-in manager builds and registers as the service of the type when its assembly is loaded.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public ServiceAttribute(Type registerAs)
        {
            this.RegisterAs = registerAs;
        }

        public Type RegisterAs { get; }
    }
}
