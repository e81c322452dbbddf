/*
 * Opens a page of the program's help site in the default browser. When a MainViewModel is passed,
 * the page depends on the main window's selected tab.
 */
using System.Diagnostics;
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands
{
    public class HelpDocsCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var mainViewModel = parameter as MainViewModel;

            // Without a MainViewModel there is no tab to inspect, so the site's root page opens.
            if (mainViewModel == null)
            {
                OpenWebSitePage();
            }
            else
            {
                // Tab 0 maps to the track page and tab 1 to the help-about page; any other index
                // falls back to the root.
                if(mainViewModel.SelectedMainTabIndex == 0)
                {
                    OpenWebSitePage("track-screen/");
                }
                else if(mainViewModel.SelectedMainTabIndex == 1)
                {
                    OpenWebSitePage("help-about-screen/");
                }
                else
                {
                    OpenWebSitePage();
                }
            }
        }

        /// <summary>
        /// The empty default opens the base address itself; a child path is appended directly after
        /// the base, which already ends in a slash.
        /// </summary>
        private void OpenWebSitePage(string relativeChildUrl = "")
        {
            Process.Start("http://www.toolsite.example/argtrack/" + relativeChildUrl);
        }
    }
}
