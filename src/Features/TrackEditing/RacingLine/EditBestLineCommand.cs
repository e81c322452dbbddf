/*
 * Runs the edit dialog for a best line segment view model, owned by the application's main window
 * and shown modally. TrackMapper copies the segment into a new view model before the dialog and
 * copies it back afterwards.
 */
using System.Windows;
using ArgTrack.Mappers;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.RacingLine
{
    public class EditBestLineCommand : CommandBase
    {
        /// <summary>
        /// Edits a copy so that cancelling the dialog leaves the original segment unchanged; on OK
        /// the copy is mapped back.
        /// </summary>
        public override void Execute(object parameter)
        {
            // Any parameter that is not a BestLineSegmentViewModel, including null, ends the
            // command before a copy or window is created.
            var bestLineSegment = parameter as BestLineSegmentViewModel;
            if (bestLineSegment == null)
            {
                return;
            }

            var bestLineSegmentCopy = new BestLineSegmentViewModel();
            TrackMapper.MapTrackBestLineViewModel(bestLineSegment, bestLineSegmentCopy);

            var trackBestLineDetailsWindow = new TrackBestLineDetailsWindow()
            {
                Owner = System.Windows.Application.Current.MainWindow,
                DataContext = bestLineSegmentCopy
            };

            bool? dialogResult = trackBestLineDetailsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                TrackMapper.MapTrackBestLineViewModel(bestLineSegmentCopy, bestLineSegment);
            }
        }
    }
}
