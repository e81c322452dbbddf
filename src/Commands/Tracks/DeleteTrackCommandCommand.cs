/*
 * Removes the selected command from a track section's command list. CanExecute keeps the command
 * disabled until the selection points at an existing entry.
 */
using ArgTrack.Features.TrackEditing.TrackSection;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class DeleteTrackCommandCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var trackSectionViewModel = parameter as TrackSectionViewModel;
            if (trackSectionViewModel == null)
            {
                return;
            }

            // The index comes straight from the selection, so it relies on CanExecute having
            // allowed this call.
            trackSectionViewModel.Commands.RemoveAt(trackSectionViewModel.SelectedTrackCommandIndex);
        }

        public override bool CanExecute(object parameter)
        {
            var trackSectionViewModel = parameter as TrackSectionViewModel;
            if (trackSectionViewModel == null)
            {
                return false;
            }

            // Valid indexes run from 0 to Count - 1: with 3 commands, index 2 passes, while index
            // 3 or -1 fails.
            return trackSectionViewModel.SelectedTrackCommandIndex >= 0 &&
                   trackSectionViewModel.SelectedTrackCommandIndex < trackSectionViewModel.Commands.Count;
        }
    }
}
