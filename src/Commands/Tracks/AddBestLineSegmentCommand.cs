/*
 * Adds a new best-line segment to the end of a segment collection after the user confirms it in a
 * modal details dialog. The parameter is the ObservableCollection itself, so adding raises
 * CollectionChanged for anything bound to it.
 */
using System.Collections.ObjectModel;
using System.Windows;
using ArgData.Entities;
using ArgTrack.Features.TrackEditing.RacingLine;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class AddBestLineSegmentCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var bestLineSegments = parameter as ObservableCollection<BestLineSegmentViewModel>;
            if (bestLineSegments == null)
            {
                return;
            }

            // New segments start as Normal with an editable type, so the dialog lets the user
            // change what kind of segment it is.
            var bestLineSegment = new BestLineSegmentViewModel();
            bestLineSegment.CanEditType = true;
            bestLineSegment.SegmentType = TrackBestLineSegmentType.Normal;

            var trackBestLineDetailsWindow = new TrackBestLineDetailsWindow()
            {
                Owner = Application.Current.MainWindow,
                DataContext = bestLineSegment
            };

            bool? dialogResult = trackBestLineDetailsWindow.ShowDialog();

            // A false or null dialog result means the dialog was not confirmed; the segment is
            // then dropped without being added.
            if (dialogResult.HasValue && dialogResult.Value)
            {
                // The new item goes last, so its index is the current count.
                bestLineSegment.Index = bestLineSegments.Count;
                bestLineSegments.Add(bestLineSegment);
            }
        }
    }
}
