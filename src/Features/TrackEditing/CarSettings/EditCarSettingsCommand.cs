using ArgTrack.Commands.Tracks;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.CarSettings
{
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
