/*
 * Null-tolerant accessors for lazy properties. A null instance yields null or default(T); any
 * other instance is read through its Value property, which runs the initializer on first access.
 */
namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    ///   Collection of convenience extension methods.
    /// </summary>
    public static class LazyPropertyExtensions
    {
        /// <summary>
        ///   Gets the value of an existing lazyProperty object or null if lazyProperty is null.
        /// </summary>
        /// <param name="lazyProperty">The lazy property, which may be null.</param>
        /// <returns>The value or null.</returns>
        public static object Value(this LazyProperty lazyProperty)
        {
            return lazyProperty == null ? null : lazyProperty.Value;
        }

        /// <summary>
        ///   Gets the value of an existing lazyProperty object and casts this value to type T 
        ///   or null lazyProperty is null.
        /// </summary>
        /// <param name="lazyProperty">The lazy property, which may be null.</param>
        /// <typeparam name="T">Generic type parameter.</typeparam>
        /// <returns>
        ///   The value or null.
        /// </returns>
        public static T Value<T>(this LazyProperty<T> lazyProperty)
        {
            // For value types the fallback is the type's default rather than null, for example 0
            // when T is int.
            return lazyProperty == null ? default(T) : lazyProperty.Value;
        }
    }
}
