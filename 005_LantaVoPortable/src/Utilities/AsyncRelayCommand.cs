/*
 * Wraps an asynchronous delegate as an ICommand and guards against re-entry with _isExecuting.
 * CanExecuteChanged is raised when a run starts and again when it ends. The generic form casts the
 * command parameter to T, and the non-generic form adapts a parameterless delegate.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Utilities
{
    /// <summary>
    /// Command that runs an asynchronous action; it cannot run again until the running one has finished.
    /// </summary>
    public class AsyncRelayCommand<T> : ICommand, IOwnedCommand
    {
        private readonly Func<T, Task> _execute;
        private bool _isExecuting;

        public event EventHandler CanExecuteChanged;

        public AsyncRelayCommand(Func<T, Task> execute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        }

        public AsyncRelayCommand(ViewModelBase owner, Func<T, Task> execute)
            : this(execute)
        {
            Owner = owner;
        }

        public ViewModelBase Owner { get; }

        public bool IsExecuting => _isExecuting;

        public void RaiseCanExecuteChange() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        public bool CanExecute(object parameter) => !_isExecuting;

        /// <summary>
        /// Being async void, Execute cannot be awaited, and an exception from the action is not
        /// returned to its caller; callers that need completion or errors use ExecuteAsync.
        /// </summary>
        public async void Execute(object parameter) => await ExecuteAsync(parameter);

        public async Task ExecuteAsync(object parameter)
        {
            if (!CanExecute(parameter))
                return;

            // The flag is set before the first await, so a call made while the action is running
            // returns at the CanExecute check.
            _isExecuting = true;
            RaiseCanExecuteChange();
            try
            {
                // A null parameter becomes default(T). A parameter of another type throws
                // InvalidCastException inside the try, so the flag is still reset.
                await _execute(parameter is null ? default : (T)parameter);
            }
            finally
            {
                // The flag is reset even when the action throws, and the exception still
                // propagates to the awaiting caller.
                _isExecuting = false;
                RaiseCanExecuteChange();
            }
        }
    }

    /// <summary>
    /// Parameterless variant: the command parameter is ignored.
    /// </summary>
    public class AsyncRelayCommand : AsyncRelayCommand<object>
    {
        public AsyncRelayCommand(Func<Task> execute)
            : base(_ => execute())
        {
            // The base check only sees the non-null lambda, so this check is what rejects a null
            // execute.
            ArgumentNullException.ThrowIfNull(execute);
        }

        public AsyncRelayCommand(ViewModelBase owner, Func<Task> execute)
            : base(owner, _ => execute())
        {
            ArgumentNullException.ThrowIfNull(execute);
        }

        public void Execute() => Execute(null);
    }
}
