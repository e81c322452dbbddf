/*
 * Backs the track validation window. It holds a Results collection of message view models, created
 * empty in the constructor so it starts out non-null, plus a help command tied to this window's
 * documentation page.
 */
using System.Collections.ObjectModel;
using ArgTrack.Features.Application.Shared;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackValidation
{
    public class TrackValidationViewModel : BaseViewModel
    {
        private ObservableCollection<TrackValidationResultViewModel> _results;

        public System.Windows.Input.ICommand HelpDocsCommand { get; } =
            new HelpDocsCommand("screens/track-validation-window/");

        public TrackValidationViewModel()
        {
            Results = new ObservableCollection<TrackValidationResultViewModel>();
        }

        public ObservableCollection<TrackValidationResultViewModel> Results
        {
            get => _results;
            set => SetProperty(ref _results, value, () => Results);
        }
    }
}
