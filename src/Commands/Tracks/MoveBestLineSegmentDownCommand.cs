/*
 * Moves the selected best-line segment one place down and renumbers the list. CanExecute keeps row
 * 0 fixed and blocks the last row.
 */
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class MoveBestLineSegmentDownCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return;
            }

            track.BestLineSegments.Move(track.SelectedBestLineSectionIndex, track.SelectedBestLineSectionIndex + 1);
            track.RecalculateBestLineSectionIndexes();
        }

        public override bool CanExecute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return false;
            }

            // With 4 segments, only indexes 1 and 2 can move down: 0 is the fixed row and 3 is
            // already last.
            return track.SelectedBestLineSectionIndex > 0 &&
                   track.SelectedBestLineSectionIndex < track.BestLineSegments.Count - 1; // You cannot move the "Track" row, only "Pit Lane".
        }
    }
}
