/*
 * Inserts a new best-line segment at the selected position after the user confirms it in a modal
 * dialog, then renumbers all segments. The new segment takes the selected index, pushing the
 * selected segment and those after it one place down.
 */
using System.Windows;
using ArgData.Entities;
using ArgTrack.Features.Main;
using ArgTrack.Features.TrackEditing.RacingLine;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class InsertBestLineSegmentCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return;
            }

            // As with adding, a new segment starts as Normal with an editable type.
            var bestLineSegment = new BestLineSegmentViewModel();
            bestLineSegment.CanEditType = true;
            bestLineSegment.SegmentType = TrackBestLineSegmentType.Normal;

            var trackBestLineDetailsWindow = new TrackBestLineDetailsWindow()
            {
                Owner = Application.Current.MainWindow,
                DataContext = bestLineSegment
            };

            bool? dialogResult = trackBestLineDetailsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                // With selection 2 among segments 0 to 3, the new segment lands at position 2 and
                // the old one moves to 3. RecalculateBestLineSectionIndexes is then called so the
                // stored indexes follow the new order.
                track.BestLineSegments.Insert(track.SelectedBestLineSectionIndex, bestLineSegment);
                track.RecalculateBestLineSectionIndexes();
            }
        }

        /// <summary>
        /// A segment must be selected to insert at its place; -1 means none is.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return false;
            }

            return track.SelectedBestLineSectionIndex >= 0;
        }
    }
}
