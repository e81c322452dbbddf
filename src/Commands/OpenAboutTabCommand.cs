/*
 * Switches the main window to tab index 1, the tab HelpDocsCommand maps to its help-about page;
 * any other parameter type does nothing.
 */
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands
{
    public class OpenAboutTabCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var mainViewModel = parameter as MainViewModel;
            if (mainViewModel == null)
            {
                return;
            }

            mainViewModel.SelectedMainTabIndex = 1;
        }
    }
}
