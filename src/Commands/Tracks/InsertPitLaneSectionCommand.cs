/*
 * Inserts a new pit-lane section before the selected one after the user confirms it in a modal
 * dialog. It then renumbers the pit-lane sections and moves the selection back by one. It mirrors
 * InsertTrackSectionCommand, but works on PitLaneSections and their selection index.
 */
using System.Windows;
using ArgTrack.Features.Main;
using ArgTrack.Features.TrackEditing.TrackSection;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class InsertPitLaneSectionCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return;
            }

            // The section is edited before insertion, so cancelling the dialog leaves the list and
            // the selection unchanged.
            var trackSection = new TrackSectionViewModel();

            var trackSectionDetailsWindow = new TrackSectionDetailsWindow()
            {
                Owner = Application.Current.MainWindow,
                DataContext = trackSection
            };

            bool? dialogResult = trackSectionDetailsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                // Inserting at the selected index puts the new section in that position: with
                // selection 1 among sections 0 to 2, the new one lands at 1 and the old one moves
                // to 2.
                track.PitLaneSections.Insert(track.SelectedPitLaneSectionIndex, trackSection);
                track.RecalculatePitLaneSectionIndexes();
                track.SelectedPitLaneSectionIndex--;
            }
        }

        /// <summary>
        /// A section must be selected to insert before it; -1 means none is.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return false;
            }

            return track.SelectedPitLaneSectionIndex >= 0;
        }
    }
}
