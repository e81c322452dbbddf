/*
 * Bindable holder for one validation message, the item type of TrackValidationViewModel's Results
 * list.
 */
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackValidation
{
    public class TrackValidationResultViewModel : BaseViewModel
    {
        private string _message;

        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value, () => Message);
        }
    }
}
