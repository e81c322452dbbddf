/*
 * Swaps the selected pit-lane section with the one above it and renumbers the pit-lane sections.
 */
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class MovePitLaneSectionUpCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return;
            }

            track.PitLaneSections.Move(track.SelectedPitLaneSectionIndex, track.SelectedPitLaneSectionIndex - 1);
            track.RecalculatePitLaneSectionIndexes();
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
            return track.SelectedPitLaneSectionIndex > 0;
        }
    }
}
