using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.RacingLine
{
    /// <summary>
    /// The copy of the racing line header that the header window edits.
    /// </summary>
    public class ComputerCarLineHeaderViewModel : BaseViewModel
    {
        private short _computerCarLineDisplacement;
        public short ComputerCarLineDisplacement
        {
            get => _computerCarLineDisplacement;
            set => SetProperty(ref _computerCarLineDisplacement, value, () => ComputerCarLineDisplacement);
        }
    }
}
