/*
 * Opens the camera entry list as a modal dialog over a detached copy of the loaded track's
 * entries. On OK it makes the copy's entries the track's own.
 */
using System.Windows;
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.Camera
{
    public class OpenCameraCommandListWindowCommand : CommandBase
    {
        /// <summary>
        /// Edits copies of the loaded track's camera entries; on OK the track's entries are
        /// replaced by the edited list, on Cancel they are left as they were.
        /// </summary>
        public override void Execute(object parameter)
        {
            // Anything but a main view model with a loaded track ends the command silently.
            var mainViewModel = parameter as MainViewModel;
            TrackViewModel trackViewModel = mainViewModel?.TrackViewModel;
            if (trackViewModel == null)
            {
                return;
            }

            // These are new objects, not the track's own, so grid edits cannot reach the track
            // before OK.
            var cameraCommandsCopy = new TrackCameraCommandViewModelCollection(trackViewModel);
            foreach (var cameraCommand in trackViewModel.TrackCameraCommands)
            {
                cameraCommandsCopy.Add(new TrackCameraCommandViewModel { Type = cameraCommand.Type, Value = cameraCommand.Value });
            }

            var cameraCommandListWindow = new CameraCommandListWindow()
            {
                Owner = System.Windows.Application.Current.MainWindow,
                DataContext = cameraCommandsCopy
            };

            bool? dialogResult = cameraCommandListWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                // The loop reads the copy, so clearing the track's list first does not disturb it,
                // and the edited order is kept.
                trackViewModel.TrackCameraCommands.Clear();
                foreach (var cameraCommand in cameraCommandsCopy)
                {
                    trackViewModel.TrackCameraCommands.Add(cameraCommand);
                }
            }
        }
    }
}
