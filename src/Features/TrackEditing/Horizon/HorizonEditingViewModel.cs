using System.Windows.Input;
using ArgTrack.Commands.Tracks;
using ArgTrack.Features.Persistence;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.Horizon
{
    /// <summary>
    /// The horizon window's copy of the track's horizon bytes; loading a file replaces the array.
    /// </summary>
    public class HorizonEditingViewModel : BaseViewModel
    {
        public ICommand LoadHorizonFromFileCommand { get; } = new LoadHorizonFromFileCommand(new FileDialog());
        public ICommand SaveHorizonToFileCommand { get; } = new SaveHorizonToFileCommand(new FileDialog());

        private byte[] _horizonBytes;
        public byte[] HorizonBytes
        {
            get => _horizonBytes;
            set => SetProperty(ref _horizonBytes, value, () => HorizonBytes);
        }
    }
}
