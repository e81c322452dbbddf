/*
 * Holds the list of validation messages for display. The outer view model owns an observable
 * collection of result view models, and each of those wraps one message string; both assign their
 * properties through SetProperty with a lambda naming the property.
 */
using System.Collections.ObjectModel;

namespace ArgTrack.Commands.Tracks
{
    /// <summary>
    /// The results the validate command of this namespace fills and shows.
    /// </summary>
    public class TrackValidationViewModel : Infrastructure.BaseViewModel
    {
        private ObservableCollection<TrackValidationResultViewModel> _results;

        public TrackValidationViewModel()
        {
            // The collection is seeded empty here, so Results is not null until a caller assigns
            // null.
            Results = new ObservableCollection<TrackValidationResultViewModel>();
        }

        public ObservableCollection<TrackValidationResultViewModel> Results
        {
            get { return _results; }
            set { SetProperty(ref _results, value, () => Results); }
        }
    }

    public class TrackValidationResultViewModel : Infrastructure.BaseViewModel
    {
        private string _message;

        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value, () => Message); }
        }
    }
}
