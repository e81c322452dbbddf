/*
 * Swaps the selected pit-lane section with the one below it and renumbers the pit-lane sections.
 * Unlike best-line moves, the first row may move too.
 */
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class MovePitLaneSectionDownCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return;
            }

            track.PitLaneSections.Move(track.SelectedPitLaneSectionIndex, track.SelectedPitLaneSectionIndex + 1);
            track.RecalculatePitLaneSectionIndexes();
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
            return track.SelectedPitLaneSectionIndex >= 0 && track.SelectedPitLaneSectionIndex < track.PitLaneSections.Count - 1;
        }
    }
}
