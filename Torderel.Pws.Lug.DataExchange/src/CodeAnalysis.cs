/*
 * The annotations of parameters that may not or may be null, as the files of this assembly use them from
 * System.Diagnostics.CodeAnalysis (which the .NET Framework does not hold).
 */
using System;

namespace System.Diagnostics.CodeAnalysis
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue)]
    internal sealed class NotNullAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue)]
    internal sealed class CanBeNullAttribute : Attribute
    {
    }
}
