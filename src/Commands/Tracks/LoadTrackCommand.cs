/*
 * Reads an F1GP track file, maps it into a TrackViewModel and puts it on the track tab, also
 * publishing it through two static holders. One constructor fixes the path, as ConvertTrackCommand
 * uses; the other asks a file dialog each time. The parameter may be the track tab view model or
 * the main view model, whose TrackTabViewModel is then used.
 */
using System;
using System.Windows;
using ArgData;
using ArgTrack.Mappers;
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class LoadTrackCommand : CommandBase
    {
        /// <summary>
        /// Set only by the path constructor; the dialog constructor leaves it null.
        /// </summary>
        private string _path;
        /// <summary>
        /// When present, the dialog's choice replaces _path.
        /// </summary>
        private readonly IFileDialog _fileDialog;

        public LoadTrackCommand(string path)
        {
            _path = path;
        }

        public LoadTrackCommand(IFileDialog fileDialog)
        {
            _fileDialog = fileDialog;
        }

        public override void Execute(object parameter)
        {
            var tabViewModel = parameter as TrackTabViewModel;

            if (tabViewModel == null)
            {
                var mainViewModel = parameter as MainViewModel;

                if (mainViewModel == null)
                {
                    return;
                }

                tabViewModel = mainViewModel.TrackTabViewModel;
            }

            string path = _path;

            if (_fileDialog != null)
            {
                path = _fileDialog.SelectDatFileToOpen();
            }

            // A null or blank path ends the command early, before any state changes.
            if(string.IsNullOrWhiteSpace(path))
            {
                return;
            }

            // Reading and mapping happen before any assignment, so a file that fails to parse
            // leaves the current track and flags unchanged and only shows the error box.
            try
            {
                    var track = new TrackReader().Read(path);

                    var trackViewModel = TrackMapper.MapEntireTrackToViewModel(track);

                    TrackViewModelPasserArounder.TrackViewModel = trackViewModel;
                    // HasLoadedTrack is the flag ValidateTrackCommand checks before it can run.
                    MainViewModelPasserArounder.MainViewModel.HasLoadedTrack = true;

                    tabViewModel.Track = trackViewModel;
			}
            catch (Exception)
            {
                MessageBox.Show("An error occurred when loading the track. Make sure that the specified file is an F1GP track file and try again.", "ArgTrack", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
