/*
 * Stand-in for the framework's object builder attributes (Torderel.Framework.ObjectBuilder): they tell
 * WorkItem.BuildUp which constructor to call and which parameters and properties to fill from the services.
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
