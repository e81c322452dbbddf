/*
 * Adds a fixed step to a track layout view model's ZoomFactor. The target is the command parameter
 * if that is a TrackLayoutViewModel, and otherwise the main view model's layout. A step that would
 * leave the zoom at or below 0 is refused, for example zoom 0.5 with step -0.5. CanExecute applies
 * the same test and returns false in that case.
 */
using System.Windows;
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackDrawing
{
    public class ZoomTrackViewCommand : CommandBase
    {
        private readonly double _factor;

        public ZoomTrackViewCommand(double factor)
        {
            _factor = factor;
        }

        public override void Execute(object parameter)
        {
            TrackLayoutViewModel trackLayoutViewModel = GetTrackLayoutViewModel(parameter);
            if (trackLayoutViewModel == null)
                return;

            if (trackLayoutViewModel.ZoomFactor + _factor <= 0f)
                return;

            trackLayoutViewModel.ZoomFactor += _factor;
        }

        public override bool CanExecute(object parameter)
        {
            TrackLayoutViewModel trackLayoutViewModel = GetTrackLayoutViewModel(parameter);
            if (trackLayoutViewModel == null)
                return false;

            if (trackLayoutViewModel.ZoomFactor + _factor <= 0f)
                return false;

            return true;
        }

        private TrackLayoutViewModel GetTrackLayoutViewModel(object parameter)
        {
            TrackLayoutViewModel trackLayoutViewModel = parameter as TrackLayoutViewModel;
            if (trackLayoutViewModel == null)
            {
                // The fallback can itself be null, in which case Execute does nothing and
                // CanExecute returns false.
                trackLayoutViewModel = MainViewModelPasserArounder.MainViewModel.TrackLayoutViewModel;
            }

            return trackLayoutViewModel;
        }
    }
}
