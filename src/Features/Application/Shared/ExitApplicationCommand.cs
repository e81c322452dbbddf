/*
 * Shuts down the running WPF application when executed and ignores the command parameter.
 */
using System.Windows;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.Application.Shared
{
    public class ExitApplicationCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            System.Windows.Application.Current.Shutdown();
        }
    }
}
