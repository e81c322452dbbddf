/*
 * Shows the parameter's text in a modal warning box titled ArgTrack with one OK button; a null
 * parameter throws.
 */
using System.Windows;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands
{
    public class ShowWarningMessageCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            MessageBox.Show(parameter.ToString(), "ArgTrack", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
