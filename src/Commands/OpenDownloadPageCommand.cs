/*
 * Opens the program's download page in the default browser; the command parameter is not used at
 * all.
 */
using System.Diagnostics;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands
{
    public class OpenDownloadPageCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
             const string DownloadUrl = @"http://downloads.example/argtrack/download";

             Process.Start(DownloadUrl);
        }
    }
}
