using ArgTrack.Commands.Tracks;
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

    /// <summary>
    /// Edits the bytes in the generic byte list window; OK writes them back into the same array.
    /// </summary>
    public class EditCarSettingsCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var viewModel = parameter as CarSettingsViewModel;
            if (viewModel == null)
                return;

            new EditGenericByteDataCommand().Execute(viewModel.Data);
        }
    }
}
