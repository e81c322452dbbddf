/*
 * Base for every command in these files: subclasses supply Execute, CanExecute defaults to true,
 * and CanExecuteChanged is tied to WPF's CommandManager.RequerySuggested.
 */
using System;
using System.Windows.Input;

namespace ArgTrack.Infrastructure
{
    public abstract class CommandBase : ICommand
    {
        public abstract void Execute(object parameter);

        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// WPF raises RequerySuggested on input and focus changes, so overridden CanExecute results
        /// refresh without any command raising the event itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
    }
}
