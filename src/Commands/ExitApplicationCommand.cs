/*
 * Ends the running WPF application when executed, ignoring whatever command parameter it is given.
 */
using System.Windows;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands
{
    public class ExitApplicationCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            Application.Current.Shutdown();
        }
    }
}
