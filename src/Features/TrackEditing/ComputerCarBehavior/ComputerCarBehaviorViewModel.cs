using ArgTrack.Commands.Tracks;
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

    /// <summary>
    /// Edits the bytes in the generic byte list window; OK writes them back into the same array.
    /// </summary>
    public class EditComputerCarBehaviorCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var viewModel = parameter as ComputerCarBehaviorViewModel;
            if (viewModel == null)
                return;

            new EditGenericByteDataCommand().Execute(viewModel.Data);
        }
    }
}
