/*
 * Swaps the selected main track section with the one above it and renumbers the track sections.
 */
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class MoveTrackSectionUpCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return;
            }

            track.TrackSections.Move(track.SelectedTrackSectionIndex, track.SelectedTrackSectionIndex - 1);
            track.RecalculateTrackSectionIndexes();
        }

        public override bool CanExecute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return false;
            }

            // Index 0 is already first and -1 means nothing is selected, so only positive indexes
            // can move up.
            return track.SelectedTrackSectionIndex > 0;
        }
    }
}
