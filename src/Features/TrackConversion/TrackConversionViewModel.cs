/*
 * Holds the three file paths chosen in the conversion dialog, plus a command that opens the help
 * page for this screen. Each path setter goes through SetProperty, so the dialog's bindings are
 * notified of changes.
 */
using ArgTrack.Features.Application.Shared;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackConversion
{
    public class TrackConversionViewModel : BaseViewModel
    {
        private string _sourceTrackPath;
        private string _templateTrackPath;
        private string _targetTrackPath;

        public string SourceTrackPath
        {
            get => _sourceTrackPath;
            set => SetProperty(ref _sourceTrackPath, value, () => SourceTrackPath);
        }

        public string TemplateTrackPath
        {
            get => _templateTrackPath;
            set => SetProperty(ref _templateTrackPath, value, () => TemplateTrackPath);
        }
        
        public string TargetTrackPath
        {
            get => _targetTrackPath;
            set => SetProperty(ref _targetTrackPath, value, () => TargetTrackPath);
        }

        /// <summary>
        /// Created once per view model instance; the relative help path is passed unchanged to
        /// HelpDocsCommand.
        /// </summary>
        public System.Windows.Input.ICommand HelpDocsCommand { get; } = new HelpDocsCommand("screens/gp2-track-conversion-window/");
    }
}
