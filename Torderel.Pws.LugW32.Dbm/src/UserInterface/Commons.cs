/*
 * Shared helpers for the user interface. They provide a cache of compiled expression delegates,
 * binding of a callback to one property of a model that raises PropertyChanged, reading of a
 * member name from a lambda, and a depth-first search of a control tree. Bind relies on
 * GetMemberName: the name taken from the lambda is the key matched against changed-property names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using Torderel.Framework.Diagnostics;

namespace Torderel.Pws.Lug.Bazi.UserInterface
{
    #region "CompiledExpressionContainer"

    /// <summary>
    /// Caches delegates keyed by the expression instance. Expression does not override Equals, so
    /// only the same instance hits the cache, and two separately built identical lambdas are
    /// compiled twice.
    /// </summary>
    public class CompiledExpressionContainer : DisposableBase
    {
        private Dictionary<object, object> _compiledExpressions;

        public CompiledExpressionContainer()
        {
            _compiledExpressions = new Dictionary<object, object>();
        }

        /// <summary>
        /// The first call with an expression compiles and stores the delegate. Later calls return
        /// the stored object cast back to TDelegate.
        /// </summary>
        public TDelegate GetCompiledFunction<TDelegate>(Expression<TDelegate> expression)
        {
            Guard.ArgumentNotNull(expression, "expression");

            TDelegate del = default(TDelegate);

            object result;

            var collection = _compiledExpressions;
            // The check on the field covers use after Dispose has set it to null.
            Guard.MemberNotNull(collection, "_compiledExpressions");

            if (!collection.TryGetValue(expression, out result))
            {
                del = expression.Compile();

                collection.Add(expression, del);
            }
            else
            {
                del = (TDelegate)result;
            }

            return del;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                this._compiledExpressions.SafeCollect();
                this._compiledExpressions = null;
            }
        }
    }
    #endregion

    #region "System.Object (Extensions)" 
    public static class Extensions
    {
        #region "Events"
        /// <summary>
        /// Example: for m =&gt; m.Count the key is "Count", and a change named "count" also matches
        /// because the comparison ignores case. ModelPropertyChangedEventArgs pass their NewValue
        /// cast to TValue; plain args pass default(TValue), such as 0 for int. The handler is
        /// returned so the caller can remove it from PropertyChanged.
        /// </summary>
        public static PropertyChangedEventHandler Bind<TModel, TValue>(this TModel target,
                                                                       Expression<Func<TModel, TValue>> modelProperty,
                                                                       Action<TValue> onChanged)
            where TModel : System.ComponentModel.INotifyPropertyChanged
        {
            var memberName = GetMemberName(modelProperty);

            PropertyChangedEventHandler eventHandler = (sender, e) =>
                                                       {
                                                           var modelPropertyChangedEventArgs = e as ModelPropertyChangedEventArgs;

                                                           if ((e != null) &&
                                                               (string.Compare(e.PropertyName, memberName,
                                                                               StringComparison.OrdinalIgnoreCase) == 0))
                                                           {
                                                               if (modelPropertyChangedEventArgs == null)
                                                               {
                                                                   onChanged(default(TValue));
                                                               }
                                                               else
                                                               {
                                                                   onChanged((TValue) modelPropertyChangedEventArgs.NewValue);
                                                               }
                                                           }
                                                       };
            target.PropertyChanged += eventHandler;

            return eventHandler;
        }

        /// <summary>
        /// Only a body that is a direct member access is accepted. A lambda whose result is
        /// converted, such as m =&gt; m.Count typed as Func&lt;T, object&gt;, has a conversion node
        /// as its body and throws NotSupportedException.
        /// </summary>
        public static string GetMemberName<TDelegate>(this Expression<TDelegate> target)
        {
            Guard.ArgumentNotNull(target, "target");

            var expression = target.Body as MemberExpression;

            if (expression != null)
            {
                return expression.Member.Name;
            }
            
            throw new NotSupportedException();
        }
        #endregion

        #region "IUi*<TModel>" 
        #region "System.Object"
        /// <summary>
        /// Casts the instance to Control
        /// </summary>
        public static Control AsControl(this object value)
        {
            return value as Control;
        }

        /// <summary>
        /// A null control returns null here, while the predicate overload throws.
        /// </summary>
        public static T Find<T>(this Control value) where T : Control
        {
            if (value == null)
            {
                return null;
            }

            return Find<T>(value, p => true);
        }

        /// <summary>
        /// A pre-order depth-first search. It tests the control itself first, then each child
        /// subtree in Controls order, and returns the first match. Example: a panel holding a group
        /// box with one text box, followed by a second text box, yields the text box inside the
        /// group box.
        /// </summary>
        public static T Find<T>(this Control value, Func<T, bool> predicate) where T : Control
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (predicate == null)
            {
                throw new ArgumentNullException("predicate");
            }

            var result = value as T;

            if ((result != null) && predicate(result))
            {
                return result;
            }

            result = null;

            foreach (var control in value.Controls)
            {
                result = Find<T>((Control) control, predicate);

                if (result != null)
                {
                    break;
                }
            }

            return result;
        }
        #endregion
        #endregion
    }
    #endregion
}
