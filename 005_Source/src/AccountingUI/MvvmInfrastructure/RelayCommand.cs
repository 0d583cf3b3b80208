using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Sage.CRE300.AccountingUI.MvvmInfrastructure
{
	/// <summary>
	/// A command that runs a delegate, enabled while its predicate (if any) holds.
	/// </summary>
	public class RelayCommand : ICommand
	{
		private readonly Action<object> _execute;
		private readonly Predicate<object> _canExecute;

		public RelayCommand(Action<object> execute) : this(execute, null)
		{
		}

		public RelayCommand(Action<object> execute, Predicate<object> canExecute)
		{
			if (execute == null)
				throw new ArgumentNullException("execute");
			_execute = execute;
			_canExecute = canExecute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return _canExecute == null || _canExecute(parameter);
		}

		public void Execute(object parameter)
		{
			_execute(parameter);
		}

		public void RaiseCanExecuteChanged()
		{
			var handler = CanExecuteChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// A command that starts a task.
	/// </summary>
	public class AsyncRelayCommand : ICommand
	{
		private readonly Func<object, Task> _execute;

		public AsyncRelayCommand(Func<object, Task> execute)
		{
			if (execute == null)
				throw new ArgumentNullException("execute");
			_execute = execute;
		}

		public event EventHandler CanExecuteChanged { add { } remove { } }

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public void Execute(object parameter)
		{
			ExecuteAsync(parameter);
		}

		public Task ExecuteAsync(object parameter)
		{
			return _execute(parameter);
		}
	}

	/// <summary>
	/// Event arguments carrying one value.
	/// </summary>
	public class GenericEventArgs<T> : EventArgs
	{
		public GenericEventArgs(T value)
		{
			Value = value;
		}

		public T Value { get; private set; }
	}

	public static class TaskExtensions
	{
		/// <summary>
		/// Waits for the task and throws its own exception rather than an AggregateException.
		/// </summary>
		public static void WaitAndUnwrapException(this Task task)
		{
			task.GetAwaiter().GetResult();
		}
	}
}
