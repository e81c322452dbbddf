/*
 * Checks for a newer release from the About dialog. It expects the parameter to be the
 * AboutViewModel, fetches the latest version through VersionChecker, and makes exactly one of
 * three result labels visible.
 */
using System.Windows;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.Application.About
{
    public class CheckForUpdateCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var viewModel = parameter as AboutViewModel;
            // All three labels are collapsed first, so a repeated check leaves only the new result
            // showing.
            viewModel.VersionUnableToRetrieveLabel = Visibility.Collapsed;
            viewModel.VersionLatestLabel = Visibility.Collapsed;
            viewModel.VersionNewAvailable = Visibility.Collapsed;

            var versionChecker = new VersionChecker();
            var latestVersion = versionChecker.GetLatestVersion();

            // An empty result is how VersionChecker reports any failure.
            if (string.IsNullOrEmpty(latestVersion))
            {
                viewModel.VersionUnableToRetrieveLabel = Visibility.Visible;
                return;
            }

            viewModel.LatestVersion = latestVersion;
            var newVersion = versionChecker.Compare(viewModel.CurrentVersion, latestVersion);

            if (newVersion)
            {
                viewModel.VersionNewAvailable = Visibility.Visible;
            }
            else
            {
                viewModel.VersionLatestLabel = Visibility.Visible;
            }
        }
    }
}
