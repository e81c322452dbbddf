/*
 * Edits a track's computer car line displacement through a modal header dialog bound to a copy.
 */
using System.Windows;
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.RacingLine
{
    public class EditComputerCarLineHeaderCommand : CommandBase
    {
        /// <summary>
        /// Edits a copy of the racing line header and writes it back only when the dialog is
        /// confirmed.
        /// </summary>
        public override void Execute(object parameter)
        {
            // Unlike the camera command, the parameter is the track view model itself; anything
            // else does nothing.
            var track = parameter as TrackViewModel;
            if (track == null)
            {
                return;
            }

            var headerCopy = new ComputerCarLineHeaderViewModel
            {
                ComputerCarLineDisplacement = track.ComputerCarLineDisplacement
            };

            var computerCarLineHeaderWindow = new ComputerCarLineHeaderWindow()
            {
                Owner = System.Windows.Application.Current.MainWindow,
                DataContext = headerCopy
            };

            bool? dialogResult = computerCarLineHeaderWindow.ShowDialog();

            // ShowDialog returns false or null when the window is closed without OK, which leaves
            // the track's value unchanged.
            if (dialogResult.HasValue && dialogResult.Value)
            {
                track.ComputerCarLineDisplacement = headerCopy.ComputerCarLineDisplacement;
            }
        }
    }
}
