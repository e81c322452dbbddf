/*
 * Opens whatever address was given to the constructor. The parameter is ignored and the field is
 * readonly, so each instance always opens the same site.
 */
using System.Diagnostics;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands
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
            Process.Start(_siteUrl);
        }
    }
}
