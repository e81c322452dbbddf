using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class DeleteBestLineSegmentCommand : CommandBase
    {
        /// <summary>
        /// Removes the selected segment and renumbers the segments; CanExecute keeps index 0, the
        /// track row, from being removed.
        /// </summary>
        public override void Execute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return;
            }

            track.BestLineSegments.RemoveAt(track.SelectedBestLineSectionIndex);
            track.RecalculateBestLineSectionIndexes();
        }

        public override bool CanExecute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return false;
            }

            // You cannot delete the "Track" row, only "Pit Lane"; -1 means nothing is selected.
            return track.SelectedBestLineSectionIndex > 0;
        }
    }
}
