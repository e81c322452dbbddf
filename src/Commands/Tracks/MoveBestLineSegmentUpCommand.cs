/*
 * Moves the selected best-line segment one place up and renumbers the list. CanExecute never
 * allows a move into or out of row 0.
 */
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class MoveBestLineSegmentUpCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return;
            }

            track.BestLineSegments.Move(track.SelectedBestLineSectionIndex, track.SelectedBestLineSectionIndex - 1);
            track.RecalculateBestLineSectionIndexes();
        }

        public override bool CanExecute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return false;
            }

            // Index 1 cannot move up, because that would swap it with row 0, so the lowest movable
            // index is 2.
            return track.SelectedBestLineSectionIndex > 1; // You cannot move the "Track" row, only "Pit Lane".
        }
    }
}
