/*
 * Opens a fixed external web page in the default browser; the command parameter is ignored.
 */
using System.Diagnostics;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands
{
    public class OpenArgDataPageCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            Process.Start("http://www.toolsite.example/argdata");
        }
    }
}
