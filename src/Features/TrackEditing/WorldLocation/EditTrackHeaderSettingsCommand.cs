using System.Windows;
using ArgTrack.Mappers;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.WorldLocation
{
    public class EditTrackHeaderSettingsCommand : CommandBase
    {
        /// <summary>
        /// Edits a copy of the track header and maps it back into the same instance only when the
        /// dialog is confirmed, since the track's header cannot be replaced.
        /// </summary>
        public override void Execute(object parameter)
        {
            var trackHeader = parameter as TrackHeaderViewModel;
            if (trackHeader == null)
            {
                return;
            }

            var trackHeaderCopy = new TrackHeaderViewModel();
            TrackMapper.MapTrackHeaderViewModel(trackHeader, trackHeaderCopy);

            var trackHeaderSettingsWindow = new TrackHeaderSettingsWindow()
            {
                Owner = System.Windows.Application.Current.MainWindow,
                DataContext = trackHeaderCopy
            };

            bool? dialogResult = trackHeaderSettingsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                TrackMapper.MapTrackHeaderViewModel(trackHeaderCopy, trackHeader);
            }
        }
    }
}
