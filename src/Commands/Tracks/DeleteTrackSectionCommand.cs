/*
 * Deletes the selected section from either the main track sections or the pit-lane sections of a
 * TrackViewModel, then renumbers the remaining sections. One class serves both lists; the
 * constructor flag decides which list and which selection index it uses.
 */
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class DeleteTrackSectionCommand : CommandBase
    {
        /// <summary>
        /// True targets TrackSections and SelectedTrackSectionIndex, while false targets
        /// PitLaneSections and SelectedPitLaneSectionIndex; the value is fixed for the instance's
        /// lifetime.
        /// </summary>
        private readonly bool _isTrack;

        public DeleteTrackSectionCommand(bool isTrack = true)
        {
            _isTrack = isTrack;
        }

        public override void Execute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return;
            }

            if (_isTrack)
            {
                track.TrackSections.RemoveAt(track.SelectedTrackSectionIndex);
                // Renumbering after RemoveAt follows the new order, e.g. deleting index 1 of
                // sections 0, 1 and 2 leaves two sections to renumber.
                track.RecalculateTrackSectionIndexes();
            }
            else
            {
                track.PitLaneSections.RemoveAt(track.SelectedPitLaneSectionIndex);
                track.RecalculatePitLaneSectionIndexes();
            }
        }

        /// <summary>
        /// A section must be selected; -1 means none is.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return false;
            }

            return (_isTrack ? track.SelectedTrackSectionIndex : track.SelectedPitLaneSectionIndex) >= 0;
        }
    }
}
