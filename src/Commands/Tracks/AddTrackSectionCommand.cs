/*
 * Appends a new track section to the end of a section collection, but only after the user confirms
 * its details in a modal dialog. The parameter must be the ObservableCollection of sections; any
 * other value makes the command return without doing anything.
 */
using System.Collections.ObjectModel;
using System.Windows;
using ArgTrack.Features.TrackEditing.TrackSection;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class AddTrackSectionCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var trackSections = parameter as ObservableCollection<TrackSectionViewModel>;
            if (trackSections == null)
            {
                return;
            }

            var trackSection = new TrackSectionViewModel();

            var trackSectionDetailsWindow = new TrackSectionDetailsWindow()
            {
                Owner = Application.Current.MainWindow,
                DataContext = trackSection
            };

            // The section is built and edited before it is added, so cancelling leaves the
            // collection unchanged.
            bool? dialogResult = trackSectionDetailsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                // The new item goes last, so its index is the current count.
                trackSection.Index = trackSections.Count;
                trackSections.Add(trackSection);
            }
        }
    }
}
