/*
 * Edits a byte array through a modal dialog without touching it until the user confirms. The
 * dialog works on a copy; on OK the edited values are written back into the original array in
 * place, so every holder of that array sees the change.
 */
using System;
using System.Windows;
using ArgTrack.Features.TrackEditing;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class EditGenericByteDataCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var bytes = parameter as byte[];
            if (bytes == null)
            {
                return;
            }

            // Copying first means a cancelled dialog leaves the caller's bytes exactly as they
            // were.
            var bytesCopy = new byte[bytes.Length];
            Array.Copy(bytes, 0, bytesCopy, 0, bytes.Length);

            var viewModel = new GenericByteListEditingViewModel();
            viewModel.SetData(bytesCopy);

            var trackGenericByteListDetailsWindow = new TrackGenericByteListDetailsWindow()
            {
                Owner = Application.Current.MainWindow,
                DataContext = viewModel
            };

            bool? dialogResult = trackGenericByteListDetailsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                // Writes by position rather than assigning a new array, because the caller's
                // reference can only see changes made in place.
                for (int i = 0; i <= viewModel.ByteData.Count - 1; i++)
                {
                    bytes[i] = viewModel.ByteData[i].Value;
                }
            }
        }
    }
}
