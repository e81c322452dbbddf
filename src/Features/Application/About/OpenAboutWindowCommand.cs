/*
 * Opens the About window as a modal dialog owned by the main window, with a fresh AboutViewModel
 * as its data context each time.
 */
using System.Windows;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.Application.About
{
    public class OpenAboutWindowCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var window = new AboutWindow()
            {
                DataContext = new AboutViewModel(),
                Owner = System.Windows.Application.Current.MainWindow
            };
            window.ShowDialog();
        }
    }
}
