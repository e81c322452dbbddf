/*
 * Writes the horizon editor's byte array unchanged to a file the user chooses, overwriting any
 * existing file; a blank path from the dialog saves nothing.
 */
using System.IO;
using ArgTrack.Features.TrackEditing.Horizon;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class SaveHorizonToFileCommand : CommandBase
    {
        private readonly IFileDialog _fileDialog;

        public SaveHorizonToFileCommand(IFileDialog fileDialog)
        {
            _fileDialog = fileDialog;
        }

        public override void Execute(object parameter)
        {
            var viewModel = parameter as HorizonEditingViewModel;
            if (viewModel == null)
            {
                return;
            }

            string path = _fileDialog.SelectHorizonFileToSave();

            if (string.IsNullOrWhiteSpace(path))
            {
                return;
            }

            File.WriteAllBytes(path, viewModel.HorizonBytes);
        }
    }
}
