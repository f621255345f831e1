/*
 * Holds a value that is produced on first read by an initializer delegate and released on
 * disposal. Reading Value calls Initialize, which runs the instance's Initializer with the
 * instance itself, so the delegate can store its result through the Value setter; the instance is
 * then marked initialized. Disposal runs the Uninitializer if one was given. Otherwise it disposes
 * the stored value when that value implements IDisposable, then clears it. The protected
 * constructor leaves Initializer unset, so a derived type must assign it before the first read.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;


namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    ///   Lazy load property value.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Not all classes are overt duplicate; re-design refactoring has to be considered in special cases.")]
    public class LazyProperty : DisposableBase
    {
        /// <summary>
        /// Backing store for Value. It stays null until an initializer or a caller writes it, and
        /// it is cleared again on disposal when no uninitializer exists.
        /// </summary>
        private object lazyValue;

        /// <summary>
        ///   Gets or sets delegate Initializer.
        /// </summary>
        /// <value>
        ///   The initializer.
        /// </value>
        protected Action<LazyProperty> Initializer { get; set; }

        /// <summary>
        ///   Gets or sets delegate Uninitializer.
        /// </summary>
        /// <value>
        ///   The uninitializer.
        /// </value>
        protected Action<LazyProperty> Uninitializer { get; set; }

        /// <summary>
        ///   Gets a value indicating whether this instance is initialized.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is initialized; otherwise, <c>false</c>.
        /// </value>
        public bool IsInitialized { get; protected set; }

        /// <summary>
        ///   Gets or sets the value.
        /// </summary>
        /// <value>
        ///   The value.
        /// </value>
        public object Value
        {
            get
            {
                // Only the first read runs the initializer; later reads return the stored object.
                // Writing through the setter does not change IsInitialized, so a value written
                // before the first read is still followed by an initializer run.
                if (!this.IsInitialized)
                {
                    this.Initialize(this);
                }

                return this.lazyValue;
            }

            set
            {
                this.lazyValue = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LazyProperty"/> class.
        /// </summary>
        /// <param name="initializer">The initializer.</param>
        public LazyProperty(Action<LazyProperty> initializer)
            : this(initializer, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LazyProperty"/> class.
        /// </summary>
        /// <param name="initializer">The initializer.</param>
        /// <param name="unInitializer">The un initializer.</param>
        public LazyProperty(Action<LazyProperty> initializer, Action<LazyProperty> unInitializer)
        {
            Guard.ArgumentNotNull(initializer, "initializer");

            this.Initializer = initializer;
            this.Uninitializer = unInitializer;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LazyProperty"/> class.
        /// For inheritance purpose.
        /// </summary>
        protected LazyProperty()
        {
        }

        /// <summary>
        ///   Initializes the specified lazy property.
        /// </summary>
        /// <param name="lazyProperty">The lazy property.</param>
        /// <exception cref="System.ObjectDisposedException">LazyProperty</exception>
        public virtual void Initialize(LazyProperty lazyProperty)
        {
            Guard.ArgumentNotNull(lazyProperty, "lazyProperty");
            Guard.ArgumentMemberNotNull(lazyProperty.Initializer, "lazyProperty", "Initializer");

            #pragma warning disable CA1065
            // Because the Value getter calls this method, this exception can surface from a
            // property read; the CA1065 warning about that is suppressed around it.
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException("LazyProperty");
            }
            #pragma warning restore CA1065

            // The initializer is taken from the argument and run with that same argument.
            // IsInitialized is set on this instance only after the delegate returns, so if the
            // delegate throws, the next read tries again.
            lazyProperty.Initializer(lazyProperty);

            this.IsInitialized = true;
        }

        /// <summary>
        ///   Dispose pattern implementation.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (!disposing)
            {
                return;
            }

            // The uninitializer, or the disposal of the value, runs only when disposing is true
            // and IsDisposed still reads false after the base call. An uninitializer takes full
            // charge, so the value is then neither disposed nor cleared here.
            if (!this.IsDisposed)
            {
                Action<LazyProperty> uninitializer = this.Uninitializer;
                if (uninitializer != null)
                {
                    uninitializer(this);
                }
                else
                {
                    IDisposable disposable = this.lazyValue as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }

                    this.lazyValue = null;
                }
            }
        }
    }
}
