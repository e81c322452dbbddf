/*
 * Passes the address given at construction to Process.Start, so one instance always opens the same
 * site. The command parameter is unused.
 */
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.Application.Shared
{
    public class OpenOtherSiteCommand : CommandBase
    {
        private readonly string _siteUrl;

        public OpenOtherSiteCommand(string siteUrl)
        {
            _siteUrl = siteUrl;
        }

        public override void Execute(object parameter)
        {
            System.Diagnostics.Process.Start(_siteUrl);
        }
    }
}
