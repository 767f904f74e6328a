// Stand-in for MvvmCross (not served here): commands (sync and async, with and without a
// parameter) and the "safe" wrapper that runs an ICommand and logs what it throws.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Logging;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
        void RaiseCanExecuteChanged();

        void Execute();

        bool CanExecute();
    }

    public interface IMvxCommand<T> : IMvxCommand
    {
        void Execute(T parameter);

        bool CanExecute(T parameter);
    }

    public interface IMvxAsyncCommand : IMvxCommand
    {
        Task ExecuteAsync(object parameter = null);
    }

    public interface IMvxAsyncCommand<T> : IMvxCommand<T>
    {
        Task ExecuteAsync(T parameter);
    }

    public abstract class MvxCommandBase
    {
        /// <summary>
        /// Handlers are kept by ordinary references in this stub, so a subscriber stays alive while
        /// the command does; MvvmCross by default holds CanExecuteChanged handlers through weak
        /// references.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>A null or mistyped parameter of a typed command becomes the default of T.</summary>
        protected static T Cast<T>(object parameter) => parameter is T typed ? typed : default;
    }

    public class MvxCommand : MvxCommandBase, IMvxCommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public MvxCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => CanExecute();

        public bool CanExecute() => _canExecute == null || _canExecute();

        public void Execute(object parameter) => Execute();

        public void Execute()
        {
            if (CanExecute())
                _execute();
        }
    }

    public class MvxCommand<T> : MvxCommandBase, IMvxCommand<T>
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => CanExecute(Cast<T>(parameter));

        public bool CanExecute() => CanExecute(default(T));

        public bool CanExecute(T parameter) => _canExecute == null || _canExecute(parameter);

        public void Execute(object parameter) => Execute(Cast<T>(parameter));

        public void Execute() => Execute(default(T));

        public void Execute(T parameter)
        {
            if (CanExecute(parameter))
                _execute(parameter);
        }
    }

    /// <summary>
    /// Runs a task; while it runs (and concurrent runs are not allowed) it cannot execute again.
    /// Execute does not wait; ExecuteAsync does.
    /// </summary>
    public abstract class MvxAsyncCommandBase : MvxCommandBase
    {
        private readonly bool _allowConcurrentExecutions;
        private int _running;

        protected MvxAsyncCommandBase(bool allowConcurrentExecutions)
        {
            _allowConcurrentExecutions = allowConcurrentExecutions;
        }

        public bool IsRunning => _running > 0;

        protected bool CanRun() => _allowConcurrentExecutions || _running == 0;

        /// <summary>
        /// This stub has no cancellation. MvvmCross's async commands also accept a delegate that
        /// takes a CancellationToken and offer Cancel().
        /// </summary>
        protected async Task Run(Func<Task> task, bool hideExceptions)
        {
            _running++;
            if (_running == 1)
                RaiseCanExecuteChanged();
            try
            {
                await task();
            }
            catch (Exception e) when (hideExceptions)
            {
                MvxLog.Instance.Error(e, $"{GetType().Name} failed");
            }
            finally
            {
                _running--;
                if (_running == 0)
                    RaiseCanExecuteChanged();
            }
        }
    }

    public class MvxAsyncCommand : MvxAsyncCommandBase, IMvxAsyncCommand
    {
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;

        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false)
            : base(allowConcurrentExecutions)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => CanExecute();

        public bool CanExecute() => CanRun() && (_canExecute == null || _canExecute());

        public void Execute(object parameter) => Execute();

        public void Execute()
        {
            if (CanExecute())
                _ = Run(_execute, true);
        }

        public Task ExecuteAsync(object parameter = null) => CanExecute() ? Run(_execute, false) : Task.CompletedTask;
    }

    public class MvxAsyncCommand<T> : MvxAsyncCommandBase, IMvxAsyncCommand<T>
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, bool allowConcurrentExecutions = false)
            : base(allowConcurrentExecutions)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => CanExecute(Cast<T>(parameter));

        public bool CanExecute() => CanExecute(default(T));

        public bool CanExecute(T parameter) => CanRun() && (_canExecute == null || _canExecute(parameter));

        public void Execute(object parameter) => Execute(Cast<T>(parameter));

        public void Execute() => Execute(default(T));

        public void Execute(T parameter)
        {
            if (CanExecute(parameter))
                _ = Run(() => _execute(parameter), true);
        }

        public Task ExecuteAsync(T parameter) => CanExecute(parameter) ? Run(() => _execute(parameter), false) : Task.CompletedTask;
    }

    /// <summary>Runs a bound ICommand once at a time and logs, not throws, what it raises.</summary>
    public class MvxSafeAsyncCommand : MvxAsyncCommand
    {
        public MvxSafeAsyncCommand(ICommand command)
            : base(() => RunInner(command, null), () => command != null && command.CanExecute(null))
        {
        }

        internal static Task RunInner(ICommand command, object parameter)
        {
            if (command is IMvxAsyncCommand asyncCommand)
                return asyncCommand.ExecuteAsync(parameter);
            command.Execute(parameter);
            return Task.CompletedTask;
        }
    }

    public class MvxSafeAsyncCommand<T> : MvxAsyncCommand<T>
    {
        public MvxSafeAsyncCommand(ICommand command)
            : base(parameter => MvxSafeAsyncCommand.RunInner(command, parameter), parameter => command != null && command.CanExecute(parameter))
        {
        }
    }

    /// <summary>Finds the commands an object exposes, by property name.</summary>
    public class MvxCommandCollectionBuilder
    {
        public IDictionary<string, ICommand> BuildCollectionFor(object owner)
            => owner.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => typeof(ICommand).IsAssignableFrom(p.PropertyType) && p.GetIndexParameters().Length == 0)
                .ToDictionary(p => p.Name, p => (ICommand)p.GetValue(owner));
    }
}
