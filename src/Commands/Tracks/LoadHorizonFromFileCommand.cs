/*
 * Lets the user pick any file and loads its first 4096 bytes into the horizon editor's byte array.
 * Files shorter than 4096 bytes are ignored without a message, and bytes beyond the first 4096 are
 * dropped. For example, a 5000-byte file supplies bytes 0 to 4095.
 */
using System;
using System.IO;
using ArgTrack.Features.TrackEditing.Horizon;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class LoadHorizonFromFileCommand : CommandBase
    {
        private readonly IFileDialog _fileDialog;

        public LoadHorizonFromFileCommand(IFileDialog fileDialog)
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

            string filePath = _fileDialog.SelectAnyFileToOpen();
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return;
            }

            var horizonFile = new FileInfo(filePath);
            if(horizonFile.Length < 4096)
            {
                return;
            }

            byte[] fileData = File.ReadAllBytes(filePath);
            byte[] horizonData = new byte[4096];
            Array.Copy(fileData, 0, horizonData, 0, 4096);

            // A new array is assigned rather than filling the old one, so the view model receives
            // the bytes through its setter.
            viewModel.HorizonBytes = horizonData;
        }
    }
}
