using ArgTrack.Infrastructure;

namespace ArgTrack.Features.Main
{
    /// <summary>
    /// The track of the older tabbed screen, read by the older track commands.
    /// </summary>
    public class TrackTabViewModel : BaseViewModel
    {
        private TrackViewModel _track;
        public TrackViewModel Track
        {
            get { return _track; }
            set { SetProperty(ref _track, value, () => Track); }
        }
    }
}
