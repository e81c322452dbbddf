/*
 * Creates a new object-settings entry placed after the last existing one and, if the user confirms
 * the modal dialog, appends it to the track's list.
 */
using System;
using System.Linq;
using System.Windows;
using ArgTrack.Features.Main;
using ArgTrack.Features.TrackEditing.ObjectSettings;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class AddObjectSettingsCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return;
            }

            // Max throws on an empty sequence, so the track must already have at least one
            // object-settings entry.
            var maxOffset = track.TrackObjectSettings.Max(o => o.Offset);

            var objectSettings = new TrackObjectSettingsViewModel();
            // The default offset sits 16 past the largest current one, e.g. a maximum of 120 gives
            // 136; Convert.ToInt16 throws if the sum exceeds 32767.
            objectSettings.Offset = Convert.ToInt16(maxOffset + 16);

            var trackObjectSettingsDetailsWindow = new TrackObjectSettingsDetailsWindow()
            {
                Owner = Application.Current.MainWindow,
                DataContext = objectSettings
            };

            bool? dialogResult = trackObjectSettingsDetailsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                track.TrackObjectSettings.Add(objectSettings);
            }
        }
    }
}
