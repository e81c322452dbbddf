/*
 * Edits an existing track command through a modal dialog using a copy-and-write-back pattern.
 * TrackMapper copies the command into a new view model, the dialog edits that copy, and on OK the
 * mapper copies it back over the original, so cancelling leaves the original untouched.
 */
using System.Windows;
using ArgTrack.Mappers;
using ArgTrack.Features.TrackEditing.TrackSection;
using ArgTrack.Infrastructure;
using TrackCommandViewModel = ArgTrack.Features.TrackEditing.TrackSection.TrackSectionCommandViewModel;

namespace ArgTrack.Commands.Tracks
{
    public class EditTrackCommandCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var trackCommand = parameter as TrackCommandViewModel;
            if (trackCommand == null)
            {
                return;
            }

            var trackCommandCopy = new TrackCommandViewModel();
            // The same mapper call is used in both directions; the first argument is the source
            // and the second the target.
            TrackMapper.MapTrackCommandViewModel(trackCommand, trackCommandCopy);

            var trackCommandDetailsWindow = new TrackCommandDetailsWindow()
            {
                Owner = Application.Current.MainWindow,
                DataContext = trackCommandCopy
            };

            bool? dialogResult = trackCommandDetailsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                TrackMapper.MapTrackCommandViewModel(trackCommandCopy, trackCommand);
            }
        }
    }
}
