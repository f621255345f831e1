/*
 * Typed wrapper over LazyProperty: typed initializer and uninitializer delegates are adapted to
 * the untyped delegates of the base, and Value casts the stored object to T.
 */
using Torderel.Framework.Diagnostics;


namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    ///   Lazy load property value.
    /// </summary>
    /// <typeparam name="T">Value type</typeparam>
    public class LazyProperty<T> : LazyProperty
    {
        /// <summary>
        ///   Gets or sets lazyValue as T Value.
        /// </summary>
        /// <value>
        ///   The value.
        /// </value>
        /// <exception cref="System.ObjectDisposedException">LazyProperty</exception>
        public new T Value
        {
            get
            {
                // Reading runs the base initialization on first access. If the stored object is
                // null and T is a non-nullable value type, the unboxing throws; an object of
                // another type raises InvalidCastException.
                return (T)base.Value;
            }

            set
            {
                base.Value = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LazyProperty&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="initializer">The initializer.</param>
        public LazyProperty(LazyPropertyAction<T> initializer)
            : this(initializer, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LazyProperty&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="initializer">The initializer.</param>
        /// <param name="unInitializer">The un initializer.</param>
        public LazyProperty(LazyPropertyAction<T> initializer, LazyPropertyAction<T> unInitializer)
        {
            Guard.ArgumentNotNull(initializer, "initializer");

            // The adapter casts back to LazyProperty<T>; the base always passes the instance that
            // owns the delegate, so the cast holds.
            this.Initializer = x => initializer((LazyProperty<T>)x);

            // Without an uninitializer the base property stays null, so disposal falls back to
            // disposing the stored value.
            if (unInitializer != null)
            {
                this.Uninitializer = x => unInitializer((LazyProperty<T>)x);
            }
        }

        /// <summary>
        ///   Initializes the specified lazy property.
        /// </summary>
        /// <param name="lazyProperty">The lazy property of type LazyProperty&lt;T&gt;.</param>
        /// <exception cref="System.ObjectDisposedException">LazyProperty</exception>
        public virtual void Initialize(LazyProperty<T> lazyProperty)
        {
            base.Initialize(lazyProperty);
        }
    }
}
