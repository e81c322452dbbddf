/*
 * Each of the three commands turns the command parameter into text with ToString and shows it in a
 * message box. The warning and error boxes carry the ArgTrack caption, an OK button and the
 * matching icon, while ShowMessageCommand uses the default box. The parameter must not be null.
 */
using System.Windows;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.Application.Shared
{
    /// <summary>
    /// Commands that display the command parameter in a message box.
    /// </summary>
    public class ShowWarningMessageCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            MessageBox.Show(parameter.ToString(), "ArgTrack",
                MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }

    public class ShowErrorMessageCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            MessageBox.Show(parameter.ToString(), "ArgTrack",
                MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
    public class ShowMessageCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            MessageBox.Show(parameter.ToString());
        }
    }
}
