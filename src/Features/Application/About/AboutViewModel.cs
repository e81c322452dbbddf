/*
 * Backs an About view with the running assembly's version, a latest-version string and three
 * Visibility flags for update-check outcomes. It also offers commands that check for updates, open
 * the download and help pages, and open four fixed external sites. Each setter goes through
 * SetProperty from BaseViewModel, so bound controls refresh on change. Nothing in this class
 * changes LatestVersion or the flags after construction, so they stay empty and collapsed until
 * something outside the class sets them.
 */
using System.Windows;
using System.Windows.Input;
using ArgTrack.Features.Application.Shared;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.Application.About
{
    public class AboutViewModel : BaseViewModel
    {
        public AboutViewModel()
        {
            // The version comes from the assembly that holds this class, and Version.ToString
            // renders it as dot-separated parts.
            CurrentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            LatestVersion = string.Empty;
            // All three outcome labels start collapsed, so no check result shows before an update
            // check runs.
            VersionLatestLabel = Visibility.Collapsed;
            VersionUnableToRetrieveLabel = Visibility.Collapsed;
            VersionNewAvailable = Visibility.Collapsed;

        }

        /// <summary>
        /// Getter-only initialisers create each command once per view-model instance.
        /// </summary>
        public ICommand CheckForUpdateCommand { get; } = new CheckForUpdateCommand();
        
        public ICommand OpenDownloadPageCommand { get; } = new OpenDownloadPageCommand();

        public ICommand HelpDocsCommand { get; } = new HelpDocsCommand();

        /// <summary>
        /// OpenOtherSiteCommand takes its target address when it is built, so the four site
        /// commands differ only in that address.
        /// </summary>
        public ICommand OpenTalteRenSiteCommand { get; } = new OpenOtherSiteCommand(@"https://www.trackeditorsite.example");

        public ICommand OpenTalteRenAcknowledgementsSiteCommand { get; } = new OpenOtherSiteCommand(@"https://www.trackeditorsite.example/acknowledgements/");
        
        public ICommand OpenFanSiteCommand { get; } = new OpenOtherSiteCommand(@"https://fansite.example/view/community");

        public ICommand OpenGoogleGroupSiteCommand { get; } = new OpenOtherSiteCommand(@"https://groups.example/forum/community");

        private string _currentVersion;
        public string CurrentVersion
        {
            get { return _currentVersion; }
            set { SetProperty(ref _currentVersion, value, () => CurrentVersion); }
        }

        private string _latestVersion;
        public string LatestVersion
        {
            get { return _latestVersion; }
            set { SetProperty(ref _latestVersion, value, () => LatestVersion); }
        }

        private Visibility _versionLatestLabel;
        public Visibility VersionLatestLabel
        {
            get { return _versionLatestLabel; }
            set { SetProperty(ref _versionLatestLabel, value, () => VersionLatestLabel); }
        }

        private Visibility _versionUnableToRetrieveLabel;
        public Visibility VersionUnableToRetrieveLabel
        {
            get { return _versionUnableToRetrieveLabel; }
            set { SetProperty(ref _versionUnableToRetrieveLabel, value, () => VersionUnableToRetrieveLabel); }
        }

        private Visibility _versionNewAvailable;
        public Visibility VersionNewAvailable
        {
            get { return _versionNewAvailable; }
            set { SetProperty(ref _versionNewAvailable, value, () => VersionNewAvailable); }
        }

    }
}
