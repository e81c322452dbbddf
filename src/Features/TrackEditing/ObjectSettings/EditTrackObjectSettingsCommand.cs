/*
 * Opens a modal details dialog for one track object settings view model. The dialog is bound to a
 * fresh copy filled by TrackMapper, and the same mapper, with source and target swapped, copies
 * the edited values back only after confirmation.
 */
using System.Windows;
using ArgTrack.Mappers;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.ObjectSettings
{
    public class EditTrackObjectSettingsCommand : CommandBase
    {
        /// <summary>
        /// Edits a copy of the object settings and maps it back onto the original only when the
        /// dialog is confirmed.
        /// </summary>
        public override void Execute(object parameter)
        {
            // A null parameter, or one of another type, yields null through the as cast, so the
            // command returns without opening a dialog.
            var objectSetting = parameter as TrackObjectSettingsViewModel;
            if (objectSetting == null)
            {
                return;
            }

            var objectSettingCopy = new TrackObjectSettingsViewModel();
            TrackMapper.MapTrackObjectSettingsViewModel(objectSetting, objectSettingCopy);

            var trackObjectSettingsDetailsWindow = new TrackObjectSettingsDetailsWindow()
            {
                Owner = System.Windows.Application.Current.MainWindow,
                DataContext = objectSettingCopy
            };

            bool? dialogResult = trackObjectSettingsDetailsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                TrackMapper.MapTrackObjectSettingsViewModel(objectSettingCopy, objectSetting);
            }
        }
    }
}
