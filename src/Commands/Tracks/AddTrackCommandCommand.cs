/*
 * Builds a track command of the kind currently chosen in the section's add selector and lets the
 * user fill it in through a modal dialog. On OK it appends the command to that section's command
 * list. The alias gives TrackSectionCommandViewModel a shorter name.
 */
using System.Windows;
using ArgTrack.Features.TrackEditing.TrackSection;
using ArgTrack.Infrastructure;
using TrackCommandViewModel = ArgTrack.Features.TrackEditing.TrackSection.TrackSectionCommandViewModel;

namespace ArgTrack.Commands.Tracks
{
    public class AddTrackCommandCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var trackSectionViewModel = parameter as TrackSectionViewModel;
            if (trackSectionViewModel == null)
            {
                return;
            }

            var command = new TrackCommandViewModel();
            command.Command = trackSectionViewModel.SelectedTrackCommandValueToAdd;
            // Runs only after Command is assigned, so it works from the selected command value.
            command.PopulateArguments();

            var trackCommandDetailsWindow = new TrackCommandDetailsWindow()
            {
                Owner = Application.Current.MainWindow,
                DataContext = command
            };

            bool? dialogResult = trackCommandDetailsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                // Cancelling drops the new command; this is the only place the section's list is
                // changed.
                trackSectionViewModel.Commands.Add(command);
            }
        }
    }
}
