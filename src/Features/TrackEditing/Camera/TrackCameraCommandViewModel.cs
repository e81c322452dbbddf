/*
 * Holds one camera entry's type and value as bindable properties, and a list of such entries that
 * remembers which track view model it belongs to.
 */
using System.Collections.ObjectModel;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.Camera
{
    /// <summary>
    /// One camera entry of the track: the kind of camera edit and its value.
    /// </summary>
    public class TrackCameraCommandViewModel : BaseViewModel
    {
        private CameraCommandType _type;
        public CameraCommandType Type
        {
            get => _type;
            set => SetProperty(ref _type, value, () => Type);
        }

        private short _value;
        public short Value
        {
            get => _value;
            set => SetProperty(ref _value, value, () => Value);
        }
    }

    /// <summary>
    /// Owner is fixed at construction; the camera window's copy is given the same owner as the
    /// track's own list.
    /// </summary>
    public class TrackCameraCommandViewModelCollection : ObservableCollection<TrackCameraCommandViewModel>
    {
        public TrackCameraCommandViewModelCollection(Main.TrackViewModel owner)
        {
            Owner = owner;
        }

        public Main.TrackViewModel Owner { get; }
    }
}
