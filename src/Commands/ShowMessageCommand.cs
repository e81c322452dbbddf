/*
 * Shows the parameter's text in a plain modal message box; the parameter must not be null.
 */
using System.Windows;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands
{
    public class ShowMessageCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            MessageBox.Show(parameter.ToString());
        }
    }
}
