using System;
using System.Windows.Input;

namespace LantaVo.Portable.Utilities
{
    /// <summary>
    /// Command whose parameter is cast to T on every call. A parameter of another type throws
    /// InvalidCastException, and null throws when T is a value type.
    /// </summary>
    public class RelayCommand<T> : ICommand, IOwnedCommand
    {
        private readonly Action<T> _execute;
        private readonly Predicate<T> _canExecute;

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Initializes a new instance of the RelayCommand class that
        /// can always execute.
        /// </summary>
        /// <param name="execute">The execution logic.</param>
        /// <exception cref="ArgumentNullException">If the execute argument is null.</exception>
        public RelayCommand(Action<T> execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the RelayCommand class.
        /// </summary>
        /// <param name="execute">The execution logic.</param>
        /// <param name="canExecute">The execution status logic.</param>
        /// <exception cref="ArgumentNullException">If the execute argument is null.</exception>
        public RelayCommand(Action<T> execute, Predicate<T> canExecute)
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            _execute = execute;
            _canExecute = canExecute;
        }

        public RelayCommand(Common.ViewModelBase owner, Action<T> execute, Predicate<T> canExecute = null)
            : this(execute, canExecute)
        {
            Owner = owner;
        }

        public Common.ViewModelBase Owner { get; }

        /// <summary>
        /// Bound controls re-query CanExecute only when this is raised. Call it after any state
        /// read by the predicate changes.
        /// </summary>
        public void RaiseCanExecuteChange()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Defines the method that determines whether the command can execute in its current state.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        /// <returns>
        /// true if this command can be executed; otherwise, false.
        /// </returns>
        public bool CanExecute(object parameter)
        {
            // Short-circuits, so the parameter is cast only when a predicate exists.
            return _canExecute == null || _canExecute((T)parameter);
        }

        /// <summary>
        /// Defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public virtual void Execute(object parameter)
        {
            // Execute always casts, even without a predicate, and silently does nothing when
            // CanExecute is false.
            if (CanExecute((T)parameter))
            {
                _execute((T)parameter);
            }
        }

        public void Execute() => Execute(null);
    }
    /// <summary>
    /// Parameterless variant: the command parameter is ignored by both the predicate and the
    /// action.
    /// </summary>
    public class RelayCommand : ICommand, IOwnedCommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Initializes a new instance of the RelayCommand class that
        /// can always execute.
        /// </summary>
        /// <param name="execute">The execution logic.</param>
        /// <exception cref="ArgumentNullException">If the execute argument is null.</exception>
        public RelayCommand(Action execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the RelayCommand class.
        /// </summary>
        /// <param name="execute">The execution logic.</param>
        /// <param name="canExecute">The execution status logic.</param>
        /// <exception cref="ArgumentNullException">If the execute argument is null.</exception>
        public RelayCommand(Action execute, Func<bool> canExecute)
        {
            // A command must always have an action, so null is rejected here.
            _execute = execute ?? throw new ArgumentNullException("execute");
            _canExecute = canExecute;
        }
        /// <summary>
        /// A command of the given view model; ExecuteAndTrack reports its runs through the model's tracking service.
        /// </summary>
        public RelayCommand(Common.ViewModelBase owner, Action execute, Func<bool> canExecute = null)
            : this(execute, canExecute)
        {
            Owner = owner;
        }

        public Common.ViewModelBase Owner { get; }

        private RelayCommand showMembershipCard;

        public RelayCommand(RelayCommand showMembershipCard)
        {
            this.showMembershipCard = showMembershipCard;
            _execute = () => this.showMembershipCard.Execute(null);
        }


        public void RaiseCanExecuteChange()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Defines the method that determines whether the command can execute in its current state.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        /// <returns>
        /// true if this command can be executed; otherwise, false.
        /// </returns>
        public bool CanExecute(object parameter)
        {
            // With no predicate, the command is always enabled.
            return _canExecute == null || _canExecute();
        }

        /// <summary>
        /// Defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public virtual void Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                _execute();
            }
        }

        public void Execute() => Execute(null);
    }
}
