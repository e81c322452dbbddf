using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.ComputerCarBehavior
{
    /// <summary>
    /// The computer cars' behavior block, kept as its raw bytes since no field of it is named.
    /// </summary>
    public class ComputerCarBehaviorViewModel : BaseViewModel
    {
        public byte[] Data { get; set; } = new byte[0];
    }
}
