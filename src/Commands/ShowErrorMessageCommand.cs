/*
 * Shows the parameter's text in a modal error box titled ArgTrack; a null parameter throws when
 * ToString is called.
 */
using System.Windows;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands
{
    public class ShowErrorMessageCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            MessageBox.Show(parameter.ToString(), "ArgTrack", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
