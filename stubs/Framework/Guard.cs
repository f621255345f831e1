/*
 * Stand-in for the framework's argument checks (Guard) and the small extension helpers of its diagnostics
 * namespace: disposing or emptying without throwing, culture-invariant text, dotted version comparison,
 * comma-separated number lists and ForEach over any sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Torderel.Framework.Diagnostics
{
    public static class Guard
    {
        public static void ArgumentNotNull(object argumentValue, string argumentName)
        {
            if (argumentValue == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }

        public static void ArgumentNotNullOrEmptyString(string argumentValue, string argumentName)
        {
            ArgumentNotNull(argumentValue, argumentName);
            if (argumentValue.Length == 0)
            {
                throw new ArgumentException("The argument must not be empty.", argumentName);
            }
        }

        public static void ArgumentMemberNotNull(object memberValue, string argumentName, string memberName)
        {
            if (memberValue == null)
            {
                throw new ArgumentException("The member " + memberName + " of the argument must not be null.", argumentName);
            }
        }

        public static void MemberNotNull(object memberValue, string memberName)
        {
            if (memberValue == null)
            {
                throw new InvalidOperationException("The member " + memberName + " must not be null.");
            }
        }

        public static void OperationIsValid(bool isValid)
        {
            if (!isValid)
            {
                throw new InvalidOperationException("The operation is not valid in the object's current state.");
            }
        }
    }

    public static class Extensions
    {
        /// <summary>Disposes the object if there is one; an exception while disposing is traced, not thrown.</summary>
        public static void SafeDispose(this IDisposable disposable)
        {
            try
            {
                disposable?.Dispose();
            }
            catch (Exception e)
            {
                Tracer.WarningException("Torderel.Framework", e);
            }
        }

        /// <summary>Disposes every disposable value of the dictionary and empties it.</summary>
        public static void SafeCollect(this IDictionary dictionary)
        {
            if (dictionary == null)
            {
                return;
            }

            foreach (var value in dictionary.Values.OfType<IDisposable>().ToList())
            {
                value.SafeDispose();
            }

            dictionary.Clear();
        }

        public static string AsCultureInvariant(this FormattableString text)
        {
            return text?.ToString(CultureInfo.InvariantCulture);
        }

        public static string AsCultureInvariant(this string text)
        {
            return text;
        }

        /// <summary>Compares dotted version numbers part by part ("3.10" is above "3.9"); a missing part counts as 0.</summary>
        public static bool IsVersionGreaterThanOrEquals(this string version, string other)
        {
            var left = (version ?? string.Empty).Split('.');
            var right = (other ?? string.Empty).Split('.');
            for (var i = 0; i < Math.Max(left.Length, right.Length); i++)
            {
                int.TryParse(i < left.Length ? left[i] : "0", NumberStyles.Integer, CultureInfo.InvariantCulture, out var l);
                int.TryParse(i < right.Length ? right[i] : "0", NumberStyles.Integer, CultureInfo.InvariantCulture, out var r);
                if (l != r)
                {
                    return l > r;
                }
            }

            return true;
        }

        /// <summary>Reads a comma-separated list of whole numbers: blank text is an empty list, an empty entry is null, any
        /// other text gives null for the whole list.</summary>
        public static int?[] ToIntArray(this string text)
        {
            if (text == null)
            {
                return null;
            }

            if (text.Trim().Length == 0)
            {
                return new int?[0];
            }

            var result = new List<int?>();
            foreach (var part in text.Split(',').Select(p => p.Trim()))
            {
                if (part.Length == 0)
                {
                    result.Add(null);
                }
                else if (int.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number))
                {
                    result.Add(number);
                }
                else
                {
                    return null;
                }
            }

            return result.ToArray();
        }

        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}
