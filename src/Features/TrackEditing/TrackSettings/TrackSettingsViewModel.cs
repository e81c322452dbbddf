/*
 * Holds a track's settings for binding. Each setter calls SetProperty, which raises a change
 * notice only when the value really changes.
 */
using ArgData.Entities;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.TrackSettings
{
    public class TrackSettingsViewModel : BaseViewModel
    {
        private SurroundingArea _surroundingArea;
        public SurroundingArea SurroundingArea
        {
            get => _surroundingArea;
            set => SetProperty(ref _surroundingArea, value, () => SurroundingArea);
        }

        private TrackSide _poleSide;
        public TrackSide PoleSide
        {
            get => _poleSide;
            set => SetProperty(ref _poleSide, value, () => PoleSide);
        }

        private TrackSide _pitsSide;
        public TrackSide PitsSide
        {
            get => _pitsSide;
            set => SetProperty(ref _pitsSide, value, () => PitsSide);
        }

        private byte _lapCount;
        /// <summary>
        /// TrackMapper copies properties by name and exact type, so changing this from byte would
        /// silently stop the lap count being loaded and saved.
        /// </summary>
        public byte LapCount
        {
            get => _lapCount;
            set => SetProperty(ref _lapCount, value, () => LapCount);
        }
    }
}
