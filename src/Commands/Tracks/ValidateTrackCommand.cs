/*
 * Validates the loaded track and shows the results in a modal window. TrackValidator checks the
 * track tab's view model, each result's message is copied into a result view model, and that list
 * becomes the validation window's data. CanExecute keeps the command disabled until
 * LoadTrackCommand has set HasLoadedTrack.
 */
using System.Collections.Generic;
using System.Windows;
using ArgTrack.Features.Main;
using ArgTrack.Features.TrackValidation;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class ValidateTrackCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var mainViewModel = parameter as MainViewModel;
            if (mainViewModel == null)
            {
                return;
            }

            TrackTabViewModel tabViewModel = mainViewModel.TrackTabViewModel;
            if (tabViewModel == null)
            {
                return;
            }

            var validator = new TrackValidator();
            // Validation runs on the view model rather than a saved file, so unsaved edits are
            // included.
            List<TrackValidationResult> results = validator.Validate(tabViewModel.Track);

            var trackValidationViewModel = new TrackValidationViewModel();
            // Only Message is carried over; an empty result list still opens the window with no
            // entries.
            foreach (TrackValidationResult result in results)
            {
                var trackValidationResultViewModel = new TrackValidationResultViewModel();
                trackValidationResultViewModel.Message = result.Message;
                trackValidationViewModel.Results.Add(trackValidationResultViewModel);
            }

            var trackValidationWindow = new TrackValidationWindow() { Owner = Application.Current.MainWindow, DataContext = trackValidationViewModel };
            // The dialog result is ignored, because the window only displays results.
            trackValidationWindow.ShowDialog();
        }

        public override bool CanExecute(object parameter)
        {
            var mainViewModel = parameter as MainViewModel;
            return mainViewModel != null && mainViewModel.HasLoadedTrack;
        }
    }
}
