/*
 * Base of the dialog models: the action that ended the dialog, and change notification. SetProperty sets a
 * property through its setter only when the value differs and then raises PropertyChanged with the new
 * value (ModelPropertyChangedEventArgs); the property is named by a lambda, whose compiled getter is kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Torderel.Pws.Lug.Bazi.UserInterface
{
    public abstract class ModelBase : INotifyPropertyChanged
    {
        private readonly CompiledExpressionContainer getters = new CompiledExpressionContainer();

        public enum Action
        {
            None,
            Ok,
            Cancel,
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Action ActionResult { get; set; }

        protected void SetProperty<T>(Action<T> setter, Expression<Func<T>> property, T value)
        {
            var oldValue = this.getters.GetCompiledFunction(property)();
            if (EqualityComparer<T>.Default.Equals(oldValue, value))
            {
                return;
            }

            setter(value);
            this.RaisePropertyChanged(property, oldValue, value);
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property, T oldValue, T newValue)
        {
            this.PropertyChanged?.Invoke(this, new ModelPropertyChangedEventArgs(property.GetMemberName(), newValue));
        }
    }

    public abstract class ModelBase<TParameters> : ModelBase
    {
        public virtual ModelBase<TParameters> UpdateWith(TParameters parameters)
        {
            return this;
        }
    }

    public class ModelPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        public ModelPropertyChangedEventArgs(string propertyName, object newValue)
            : base(propertyName)
        {
            this.NewValue = newValue;
        }

        public object NewValue { get; }
    }

    [CLSCompliant(false)]
    public class CommunicationCenterBackupEntryEventArgs : EventArgs
    {
        public CommunicationCenterBackupEntryEventArgs(CommunicationCenterBackupEntry backupEntry)
        {
            this.BackupEntry = backupEntry;
        }

        public CommunicationCenterBackupEntry BackupEntry { get; }
    }
}
