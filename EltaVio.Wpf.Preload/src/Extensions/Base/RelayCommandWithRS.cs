/*
 * Wraps an action as a WPF command that can always run and hands its parameter straight to that
 * action.
 */
using System;
using System.Windows.Input;

namespace EltaVio.Wpf.Extensions.Base
{
    /// <summary>
    /// A command that relays Execute to an action; CanExecuteChanged follows WPF's
    /// CommandManager.RequerySuggested.
    /// </summary>
    public class RelayCommandWithRS : ICommand
    {
        private readonly Action<object> _execute;

        public RelayCommandWithRS(Action<object> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers are attached to the static RequerySuggested event, so WPF's command
            // manager, not this class, decides when they are raised.
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
