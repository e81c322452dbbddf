/*
 * Holds the track header for the header dialog and for TrackMapper, which fills and reads it by
 * matching property names and exact types. Each setter goes through SetProperty, so an unchanged
 * value raises no change notice.
 */
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.WorldLocation
{
    /// <summary>
    /// Where the track starts in the world: the first section's angle and height, the centre and
    /// the start widths of the road and its verges.
    /// </summary>
    public class TrackHeaderViewModel : BaseViewModel
    {
        private short _firstSectionAngle;
        public short FirstSectionAngle
        {
            get => _firstSectionAngle;
            set => SetProperty(ref _firstSectionAngle, value, () => FirstSectionAngle);
        }

        private short _firstSectionHeight;
        public short FirstSectionHeight
        {
            get => _firstSectionHeight;
            set => SetProperty(ref _firstSectionHeight, value, () => FirstSectionHeight);
        }

        private short _trackCenterX;
        public short TrackCenterX
        {
            get => _trackCenterX;
            set => SetProperty(ref _trackCenterX, value, () => TrackCenterX);
        }

        private short _trackCenterY;
        public short TrackCenterY
        {
            get => _trackCenterY;
            set => SetProperty(ref _trackCenterY, value, () => TrackCenterY);
        }

        private short _trackCenterZ;
        public short TrackCenterZ
        {
            get => _trackCenterZ;
            set => SetProperty(ref _trackCenterZ, value, () => TrackCenterZ);
        }

        private short _trackStartWidth;
        /// <summary>
        /// The header entity calls this StartWidth, so the by-name copy between entity and view
        /// model skips it, and TrackMapper copies it by hand in both directions.
        /// </summary>
        public short TrackStartWidth
        {
            get => _trackStartWidth;
            set => SetProperty(ref _trackStartWidth, value, () => TrackStartWidth);
        }

        private byte _leftVergeStartWidth;
        /// <summary>
        /// The verge widths are bytes, unlike the short road width, to match the entity's types. A
        /// type change here would make the by-name copy drop the value without any error.
        /// </summary>
        public byte LeftVergeStartWidth
        {
            get => _leftVergeStartWidth;
            set => SetProperty(ref _leftVergeStartWidth, value, () => LeftVergeStartWidth);
        }

        private byte _rightVergeStartWidth;
        public byte RightVergeStartWidth
        {
            get => _rightVergeStartWidth;
            set => SetProperty(ref _rightVergeStartWidth, value, () => RightVergeStartWidth);
        }
    }
}
