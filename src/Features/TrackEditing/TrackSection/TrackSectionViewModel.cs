/*
 * Holds one track section's geometry, verge widths and flag settings as bindable properties,
 * together with its ordered command list and the editor's selection state for that list. The
 * collection class groups the sections of one list with their owning track view model and the
 * selected section index.
 */
using System.Collections.ObjectModel;
using System.Windows.Media;
using ArgData.Entities;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.TrackSection
{
    /// <summary>
    /// One track or pit lane section with its commands. Index is the section's place in its list,
    /// kept up to date by the track view model's Recalculate...Indexes methods.
    /// </summary>
    public class TrackSectionViewModel : BaseViewModel
    {
        private int _index;
        public int Index
        {
            get => _index;
            set => SetProperty(ref _index, value, () => Index);
        }

        /// <summary>
        /// Length is one byte, 0 to 255; Curvature and Height below are signed 16-bit values, so
        /// either sign can be stored.
        /// </summary>
        private byte _length;
        public byte Length
        {
            get => _length;
            set => SetProperty(ref _length, value, () => Length);
        }

        private short _curvature;
        public short Curvature
        {
            get => _curvature;
            set => SetProperty(ref _curvature, value, () => Curvature);
        }

        private short _height;
        public short Height
        {
            get => _height;
            set => SetProperty(ref _height, value, () => Height);
        }

        /// <summary>
        /// These raw verge widths are one byte each and are stored unscaled. VergeLayoutSectionData
        /// multiplies raw verge bytes by 32 when drawing, so a value of 3 becomes 96 width units
        /// past the road half-width: with a half-width of 1000, the verge edge is at 1096.
        /// </summary>
        private byte _leftVergeWidth;
        public byte LeftVergeWidth
        {
            get => _leftVergeWidth;
            set => SetProperty(ref _leftVergeWidth, value, () => LeftVergeWidth);
        }

        private byte _rightVergeWidth;
        public byte RightVergeWidth
        {
            get => _rightVergeWidth;
            set => SetProperty(ref _rightVergeWidth, value, () => RightVergeWidth);
        }

        /// <summary>
        /// KerbHeight is an ArgData enumeration, stored as given.
        /// </summary>
        private KerbHeight _kerbHeight;
        public KerbHeight KerbHeight
        {
            get => _kerbHeight;
            set => SetProperty(ref _kerbHeight, value, () => KerbHeight);
        }

        /// <summary>
        /// Entrance and exit are separate flags; nothing here stops both being set on one section.
        /// </summary>
        private bool _pitLaneEntrance;
        public bool PitLaneEntrance
        {
            get => _pitLaneEntrance;
            set => SetProperty(ref _pitLaneEntrance, value, () => PitLaneEntrance);
        }

        private bool _pitLaneExit;
        public bool PitLaneExit
        {
            get => _pitLaneExit;
            set => SetProperty(ref _pitLaneExit, value, () => PitLaneExit);
        }

        /// <summary>
        /// There is one flag per side, and left and right are set independently.
        /// </summary>
        private bool _bridgedLeftFence;
        public bool BridgedLeftFence
        {
            get => _bridgedLeftFence;
            set => SetProperty(ref _bridgedLeftFence, value, () => BridgedLeftFence);
        }

        private bool _bridgedRightFence;
        public bool BridgedRightFence
        {
            get => _bridgedRightFence;
            set => SetProperty(ref _bridgedRightFence, value, () => BridgedRightFence);
        }

        private bool _hasLeftKerb;
        public bool HasLeftKerb
        {
            get => _hasLeftKerb;
            set => SetProperty(ref _hasLeftKerb, value, () => HasLeftKerb);
        }

        private bool _hasRightKerb;
        public bool HasRightKerb
        {
            get => _hasRightKerb;
            set => SetProperty(ref _hasRightKerb, value, () => HasRightKerb);
        }

        /// <summary>
        /// The wall removal flags for each side are independent of the fence and kerb flags above.
        /// </summary>
        private bool _removeLeftWall;
        public bool RemoveLeftWall
        {
            get => _removeLeftWall;
            set => SetProperty(ref _removeLeftWall, value, () => RemoveLeftWall);
        }

        private bool _removeRightWall;
        public bool RemoveRightWall
        {
            get => _removeRightWall;
            set => SetProperty(ref _removeRightWall, value, () => RemoveRightWall);
        }

        /// <summary>
        /// These are three separate sign flags; setting one leaves the others as they are.
        /// </summary>
        private bool _roadSignArrow;
        public bool RoadSignArrow
        {
            get => _roadSignArrow;
            set => SetProperty(ref _roadSignArrow, value, () => RoadSignArrow);
        }

        private bool _roadSignArrow100;
        public bool RoadSignArrow100
        {
            get => _roadSignArrow100;
            set => SetProperty(ref _roadSignArrow100, value, () => RoadSignArrow100);
        }

        private bool _roadSigns;
        public bool RoadSigns
        {
            get => _roadSigns;
            set => SetProperty(ref _roadSigns, value, () => RoadSigns);
        }

        /// <summary>
        /// Four further flags, held as plain booleans like the rest.
        /// </summary>
        private bool _unknown1;
        public bool Unknown1
        {
            get => _unknown1;
            set => SetProperty(ref _unknown1, value, () => Unknown1);
        }

        private bool _unknown2;
        public bool Unknown2
        {
            get => _unknown2;
            set => SetProperty(ref _unknown2, value, () => Unknown2);
        }

        private bool _unknown3;
        public bool Unknown3
        {
            get => _unknown3;
            set => SetProperty(ref _unknown3, value, () => Unknown3);
        }

        private bool _unknown4;
        public bool Unknown4
        {
            get => _unknown4;
            set => SetProperty(ref _unknown4, value, () => Unknown4);
        }

        /// <summary>
        /// Commands are kept in list order; the property has no setter, so callers edit this one
        /// collection rather than replacing it.
        /// </summary>
        public ObservableCollection<TrackSectionCommandViewModel> Commands { get; } = new ObservableCollection<TrackSectionCommandViewModel>();

        /// <summary>
        /// -1 means no command is selected.
        /// </summary>
        private int _selectedTrackCommandIndex = -1;
        public int SelectedTrackCommandIndex
        {
            get => _selectedTrackCommandIndex;
            set => SetProperty(ref _selectedTrackCommandIndex, value, () => SelectedTrackCommandIndex);
        }

        /// <summary>
        /// Starts at 0x81, the first code in TrackSectionCommandDescriptions.AvailableCommands.
        /// That list runs from 0x81 to 0xAC, because Range(0x81, 0xAC - 0x80) yields 44 codes.
        /// </summary>
        private byte _selectedTrackCommandValueToAdd = 0x81;
        public byte SelectedTrackCommandValueToAdd
        {
            get => _selectedTrackCommandValueToAdd;
            set => SetProperty(ref _selectedTrackCommandValueToAdd, value, () => SelectedTrackCommandValueToAdd);
        }

        /// <summary>
        /// The road outline last drawn for this section; the drawing code sets it.
        /// </summary>
        public PointCollection SectionPoints { get; set; } = new PointCollection();
    }

    /// <summary>
    /// The sections of one list (track or pit lane) and the index selected in the tree.
    /// </summary>
    public class TrackSectionViewModelCollection : ObservableCollection<TrackSectionViewModel>
    {
        /// <summary>
        /// Owner is set once here and never changes, so a collection always belongs to the same
        /// track view model.
        /// </summary>
        public TrackSectionViewModelCollection(Main.TrackViewModel owner)
        {
            Owner = owner;
        }

        public Main.TrackViewModel Owner { get; }

        /// <summary>
        /// -1 means no section is selected; this is a plain property, so this class raises no
        /// change event when it changes.
        /// </summary>
        public int SelectedIndex { get; set; } = -1;
    }
}
