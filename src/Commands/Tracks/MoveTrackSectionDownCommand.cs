/*
 * Swaps the selected main track section with the one below it and renumbers the track sections.
 */
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class MoveTrackSectionDownCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return;
            }

            track.TrackSections.Move(track.SelectedTrackSectionIndex, track.SelectedTrackSectionIndex + 1);
            track.RecalculateTrackSectionIndexes();
        }

        public override bool CanExecute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return false;
            }

            // With 3 sections, indexes 0 and 1 can move down; index 2 is already last, and -1
            // means there is no selection.
            return track.SelectedTrackSectionIndex >= 0 && track.SelectedTrackSectionIndex < track.TrackSections.Count - 1;
        }
    }
}
