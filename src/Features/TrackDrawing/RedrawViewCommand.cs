using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackDrawing
{
    /// <summary>
    /// Recalculates the drawing of the loaded track. The parameter is not used, so the command
    /// works from buttons, menus and key bindings alike; with no track loaded it does nothing.
    /// </summary>
    public class RedrawViewCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            MainViewModel mainViewModel = MainViewModelPasserArounder.MainViewModel;
            if (mainViewModel?.TrackViewModel == null || mainViewModel.TrackLayoutViewModel == null)
                return;

            mainViewModel.TrackViewModel.RecalculateLayout();
        }
    }
}
