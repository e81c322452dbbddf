/*
 * Edits an existing track section through a modal dialog bound to a copy. TrackMapper copies the
 * section into a fresh view model and the dialog edits that copy. On OK the mapper copies it back
 * over the original, which keeps its identity and its position in any list.
 */
using System.Windows;
using ArgTrack.Mappers;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.TrackSection
{
    public class EditTrackSectionCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var trackSection = parameter as TrackSectionViewModel;
            if (trackSection == null)
            {
                return;
            }

            var trackSectionCopy = new TrackSectionViewModel();
            TrackMapper.MapTrackSectionViewModel(trackSection, trackSectionCopy);

            var trackSectionDetailsWindow = new TrackSectionDetailsWindow()
                                                {
                                                    Owner = System.Windows.Application.Current.MainWindow,
                                                    DataContext = trackSectionCopy
                                                };

            bool? dialogResult = trackSectionDetailsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                // Without OK this write-back is skipped, so the original keeps its old values.
                TrackMapper.MapTrackSectionViewModel(trackSectionCopy, trackSection);
            }
        }
    }
}
