/*
 * Hands the fixed download page address to Process.Start and ignores the command parameter.
 */
using System.Diagnostics;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.Application.About
{
    public class OpenDownloadPageCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            Process.Start("https://www.racetools.example/argtrack/download/");
        }
    }
}
