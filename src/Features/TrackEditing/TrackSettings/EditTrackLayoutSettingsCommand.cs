using System.Windows;
using ArgTrack.Mappers;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.TrackSettings
{
    public class EditTrackLayoutSettingsCommand : CommandBase
    {
        /// <summary>
        /// Edits a copy of the track settings and maps it back into the same instance only when
        /// the dialog is confirmed, since the track's settings cannot be replaced.
        /// </summary>
        public override void Execute(object parameter)
        {
            var trackSettings = parameter as TrackSettingsViewModel;
            if (trackSettings == null)
            {
                return;
            }

            var trackSettingsCopy = new TrackSettingsViewModel();
            TrackMapper.MapTrackSettingsViewModel(trackSettings, trackSettingsCopy);

            var trackLayoutSettingsWindow = new TrackLayoutSettingsWindow()
            {
                Owner = System.Windows.Application.Current.MainWindow,
                DataContext = trackSettingsCopy
            };

            bool? dialogResult = trackLayoutSettingsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                TrackMapper.MapTrackSettingsViewModel(trackSettingsCopy, trackSettings);
            }
        }
    }
}
