/*
 * Reads an enum value's Description attribute text by reflection, such as the labels on
 * DataExportMethod.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace ArchivInterface.Extensions
{
    public static class EnumExtension
    {
        /// <summary>
        /// A T that is not an enum throws ArgumentException. A value with no matching field or no
        /// attribute returns an empty string. Example: DataExportMethod.Gdpdu gives "Optionale
        /// Bausteine".
        /// </summary>
        public static string GetDescription<T>(this T value) where T : struct, IConvertible
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException(string.Format("{0} must be an enumerable type", typeof(T).Name));
            }

            FieldInfo field = value.GetType().GetField(value.ToString());
            if (field != null)
            {
                object[] attributes = field.GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attributes != null &&
                    attributes.Length > 0)
                {
                    return ((DescriptionAttribute)attributes[0]).Description;
                }
            }
            return string.Empty;
        }
    }
}
