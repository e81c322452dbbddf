/*
 * Loads a track file and makes it the application's current track. It uses either a fixed path or
 * a file dialog's choice, stops quietly on a blank path, then publishes the mapped track through
 * the shared static holders and rebuilds the layout view model.
 */
using System;
using System.Windows;
using ArgData;
using ArgTrack.Features.Main;
using ArgTrack.Features.TrackDrawing;
using ArgTrack.Infrastructure;
using ArgTrack.Mappers;

namespace ArgTrack.Features.Persistence
{
    public class LoadTrackCommand : CommandBase
    {
        private readonly string _path;
        /// <summary>
        /// Each constructor sets only one of these two fields, and a non-null dialog takes
        /// precedence over the path.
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
            var path = _path;
            if (_fileDialog != null)
            {
                path = _fileDialog.SelectDatFileToOpen();
            }

            // The dialog returns an empty string on cancel, so this check also ends a cancelled
            // selection.
            if (string.IsNullOrWhiteSpace(path)) return;

            try
            {
                // Any exception ends in the same message box. Reading and mapping run before any
                // shared state is assigned, so a file that fails to parse leaves the current track
                // in place.
                LoadTrack(path);
            }
            catch (Exception)
            {
                MessageBox.Show("An error occurred when loading the track. Make sure that the specified file is an F1GP track file and try again.", "ArgTrack", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
        }

        private void LoadTrack(string path)
        {
            var track = new TrackReader().Read(path);
            var trackViewModel = TrackMapper.MapEntireTrackToViewModel(track);
            TrackViewModelPasserArounder.TrackViewModel = trackViewModel;

            var mainViewModel = MainViewModelPasserArounder.MainViewModel;
            // Setting HasLoadedTrack is what lets SaveTrackCommand.CanExecute return true.
            mainViewModel.HasLoadedTrack = true;
            mainViewModel.ResetDrawingElements();
            mainViewModel.TrackViewModel = trackViewModel;

            // A new layout view model is built for each load, bound to the freshly mapped track,
            // and it takes the drawing toggles of the main view model's View menu.
            var trackLayoutViewModel = new TrackLayoutViewModel(trackViewModel);
            trackLayoutViewModel.SetDisplayTrackShapeData(mainViewModel.DrawTrack);
            trackLayoutViewModel.SetDisplayPitLaneShapeData(mainViewModel.DrawPitLane);
            trackLayoutViewModel.SetDisplayVergeData(mainViewModel.DrawVerges);
            trackLayoutViewModel.SetDisplayTrackSideObjectData(mainViewModel.DrawTrackSideObjects);
            MainViewModelPasserArounder.MainViewModel.TrackLayoutViewModel = trackLayoutViewModel;
        }
    }
}
