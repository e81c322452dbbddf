/*
 * Edits one EditableByteData value through a modal dialog bound to a fresh copy. The new value is
 * copied back only when the user confirms.
 */
using System.Windows;
using ArgTrack.Features.TrackEditing;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class EditSingleByteValueCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var byteData = parameter as EditableByteData;
            if (byteData == null)
            {
                return;
            }

            // The dialog edits this copy, so nothing typed in the dialog reaches the original
            // before OK.
            var byteDataCopy = new EditableByteData(byteData.Value);

            var trackGenericByteValueDetailsWindow = new TrackGenericByteValueDetailsWindow()
            {
                Owner = Application.Current.MainWindow,
                DataContext = byteDataCopy
            };

            bool? dialogResult = trackGenericByteValueDetailsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                // Only Value is copied back, as it is the only member the copy was built from.
                byteData.Value = byteDataCopy.Value;
            }
        }
    }
}
