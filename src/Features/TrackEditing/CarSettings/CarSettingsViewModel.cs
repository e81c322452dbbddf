using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.CarSettings
{
    /// <summary>
    /// The car settings block, kept as its raw bytes since no field of it is named.
    /// </summary>
    public class CarSettingsViewModel : BaseViewModel
    {
        public byte[] Data { get; set; } = new byte[0];
    }
}
