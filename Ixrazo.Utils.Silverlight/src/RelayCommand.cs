/*
 * Implements ICommand by forwarding Execute to a required Action and CanExecute to an optional
 * Predicate, both fixed at construction. It also carries a separate settable string, null after
 * construction.
 */
using System;
using System.Windows.Input;

namespace Ixrazo.Utils.Silverlight
{
    public class RelayCommand : ICommand
    {
        #region Fields

        private readonly Action<Object> _execute;
        private readonly Predicate<Object> _canExecute;
        private string beforeExecuteQuestion;

        #endregion

        #region Constructors

        public RelayCommand(Action<Object> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action<Object> execute, Predicate<Object> canExecute)
        {
            // A null action fails here at construction, so Execute can call it without a check.
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }
            _execute = execute;
            _canExecute = canExecute;
            beforeExecuteQuestion = null;
        }
        #endregion

        #region ICommand Members

        [System.Diagnostics.DebuggerStepThrough]
        public virtual Boolean CanExecute(Object parameter)
        {
            // A null predicate means always executable; otherwise the predicate gets the same
            // parameter Execute would.
            return _canExecute == null ? true : _canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged;

        public virtual void Execute(Object parameter)
        {
           _execute(parameter);
        }

        public virtual string BeforeExecuteQuestion { get { return beforeExecuteQuestion; } set { beforeExecuteQuestion = value; } }
        #endregion
    }
}
