/*
 * Writes the main view model's current track to a DAT file the user picks. CanExecute allows the
 * command only for a MainViewModel parameter with a loaded track. Execute repeats the type check,
 * asks for a path, maps the view model back to an ArgData Track and writes it.
 */
using System;
using System.Windows;
using ArgData;
using ArgData.Entities;
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;
using ArgTrack.Mappers;

namespace ArgTrack.Features.Persistence
{
    public class SaveTrackCommand : CommandBase
    {
        private readonly IFileDialog _fileDialog;

        public SaveTrackCommand(IFileDialog fileDialog)
        {
            _fileDialog = fileDialog;
        }

        public override void Execute(object parameter)
        {
            var mainViewModel = parameter as MainViewModel;
            if (mainViewModel == null) return;

            var trackViewModel = mainViewModel.TrackViewModel;

            // The path is chosen before mapping, so cancelling the dialog skips the conversion
            // entirely.
            var path = _fileDialog.SelectDatFileToSave();

            if (string.IsNullOrWhiteSpace(path)) return;

            Track track = TrackMapper.MapEntireTrackViewModelToTrack(trackViewModel);

            // A write failure, such as a read-only or locked file, is shown as a message box, as
            // loading does.
            try
            {
                new TrackWriter().Write(track, path);
            }
            catch (Exception)
            {
                MessageBox.Show("An error occurred when saving the track. Make sure that the specified file can be written and try again.", "ArgTrack", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public override bool CanExecute(object parameter)
        {
            var mainViewModel = parameter as MainViewModel;
            // A null parameter, or one of any other type, disables the command.
            if (mainViewModel == null) return false;

            return mainViewModel.HasLoadedTrack;
        }
    }
}
