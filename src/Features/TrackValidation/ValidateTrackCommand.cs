/*
 * Runs TrackValidator on the loaded track and shows each result's message in a modal
 * TrackValidationWindow owned by the application's main window.
 */
using System.Linq.Expressions;
using System.Windows;
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackValidation
{
    public class ValidateTrackCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var mainViewModel = parameter as MainViewModel;
            var trackViewModel = mainViewModel.TrackViewModel;

            var validator = new TrackValidator();
            var results = validator.Validate(trackViewModel);
            var trackValidationViewModel = new TrackValidationViewModel();
            // Only the message of each result is carried into the window; an empty result list
            // opens the window with no rows.
            foreach (var trackValidationResult in results)
            {
                TrackValidationResultViewModel trackValidationResultViewModel = new TrackValidationResultViewModel();
                trackValidationResultViewModel.Message = trackValidationResult.Message;
                trackValidationViewModel.Results.Add(trackValidationResultViewModel);
            }

            var window = new TrackValidationWindow { Owner = System.Windows.Application.Current.MainWindow, DataContext = trackValidationViewModel };
            window.ShowDialog();
        }

        /// <summary>
        /// The command is enabled only when the parameter is a MainViewModel that has a loaded
        /// track.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            var mainViewModel = parameter as MainViewModel;
            return mainViewModel != null && mainViewModel.HasLoadedTrack;
        }
    }
}
