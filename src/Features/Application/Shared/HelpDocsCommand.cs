/*
 * Opens a page of the product website by appending a relative path, given at construction, to a
 * fixed base address. The parameterless constructor opens the base address itself, and the command
 * parameter is ignored.
 */
using System.Diagnostics;
using System.Windows;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.Application.Shared
{
    public class HelpDocsCommand : CommandBase
    {
        private readonly string _helpPath;

        public HelpDocsCommand()
        {
            _helpPath = string.Empty;
        }
        public HelpDocsCommand(string helpPath)
        {
            _helpPath = helpPath;
        }

        public override void Execute(object parameter)
        {
            OpenWebSitePage(_helpPath);
        }

        private void OpenWebSitePage(string relativeChildUrl = "")
        {
            Process.Start("https://www.racetools.example/argtrack/" + relativeChildUrl);
        }
    }
}
