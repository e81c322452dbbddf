/*
 * Holds one racing line segment as bindable values and lets it make itself the selected entry of
 * the loaded track's segment list. The list class records its owning track view model and a
 * selected index.
 */
using System.Collections.ObjectModel;
using ArgData.Entities;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.RacingLine
{
    /// <summary>
    /// One segment of the computer cars' racing line. CanEditType is false for loaded segments, so
    /// only a new segment may choose its type.
    /// </summary>
    public class BestLineSegmentViewModel : BaseViewModel
    {
        /// <summary>
        /// Index is stored as set; nothing here updates it when segments are added or removed.
        /// </summary>
        private int _index;
        public int Index
        {
            get => _index;
            set => SetProperty(ref _index, value, () => Index);
        }

        private bool _canEditType;
        public bool CanEditType
        {
            get => _canEditType;
            set => SetProperty(ref _canEditType, value, () => CanEditType);
        }

        private TrackBestLineSegmentType _segmentType;
        public TrackBestLineSegmentType SegmentType
        {
            get => _segmentType;
            set => SetProperty(ref _segmentType, value, () => SegmentType);
        }

        /// <summary>
        /// Length is one byte, 0 to 255; the correction, radius and displacement values are signed
        /// 16-bit, -32768 to 32767.
        /// </summary>
        private byte _length;
        public byte Length
        {
            get => _length;
            set => SetProperty(ref _length, value, () => Length);
        }

        private short _correction;
        public short Correction
        {
            get => _correction;
            set => SetProperty(ref _correction, value, () => Correction);
        }

        private short _radius;
        public short Radius
        {
            get => _radius;
            set => SetProperty(ref _radius, value, () => Radius);
        }

        private short _highRadius;
        public short HighRadius
        {
            get => _highRadius;
            set => SetProperty(ref _highRadius, value, () => HighRadius);
        }

        private short _lowRadius;
        public short LowRadius
        {
            get => _lowRadius;
            set => SetProperty(ref _lowRadius, value, () => LowRadius);
        }

        private short _displacement;
        public short Displacement
        {
            get => _displacement;
            set => SetProperty(ref _displacement, value, () => Displacement);
        }

        /// <summary>
        /// Makes this segment the selected one of the loaded track's racing line.
        /// </summary>
        public void SelectInList()
        {
            // The list is found through the static TrackViewModelPasserArounder rather than this
            // segment's own collection, so only the loaded track's list is searched.
            var segments = TrackViewModelPasserArounder.TrackViewModel.BestLineSegments;
            // IndexOf gives -1 when the segment is not in that list, which sets SelectedIndex back
            // to the no-selection value.
            segments.SelectedIndex = segments.IndexOf(this);
        }
    }

    public class BestLineSegmentViewModelCollection : ObservableCollection<BestLineSegmentViewModel>
    {
        public BestLineSegmentViewModelCollection(Main.TrackViewModel owner)
        {
            Owner = owner;
        }

        public Main.TrackViewModel Owner { get; }

        /// <summary>
        /// -1 means no segment is selected; this is a plain property, so setting it raises no
        /// change event from this class.
        /// </summary>
        public int SelectedIndex { get; set; } = -1;
    }
}
