/*
 * Holds the editable data of one loaded track: main-track and pit-lane sections, racing-line
 * segments, object settings and shapes, camera commands and several settings sub-view-models. The
 * section, racing-line and camera collections are created with a reference back to this view
 * model. The selected-index properties forward to those collections, so tree handlers and commands
 * share one selection. Renumbering methods keep each item's Index equal to its position, and
 * RecalculateLayout reruns the layout held by the global MainViewModel while keeping the user's
 * view.
 */
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using ArgTrack.Features.TrackDrawing;
using ArgTrack.Features.TrackEditing.TrackSettings;
using ArgTrack.Features.TrackEditing.CarSettings;
using ArgTrack.Features.TrackEditing.Horizon;
using ArgTrack.Features.TrackEditing.Camera;
using ArgTrack.Features.TrackEditing.ComputerCarBehavior;
using ArgTrack.Features.TrackEditing.CarSetup;
using ArgTrack.Features.TrackEditing.ObjectSettings;
using ArgTrack.Features.TrackEditing.ObjectShapes;
using ArgTrack.Features.TrackEditing.RacingLine;
using ArgTrack.Features.TrackEditing.TrackSection;
using ArgTrack.Features.TrackEditing.WorldLocation;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.Main
{
    public class TrackViewModel : BaseViewModel
    {
        /// <summary>
        /// Command instances are created once per track and exposed as properties so XAML can bind
        /// to them; MainTreeWindow creates its own instances of the same types for double-clicks.
        /// </summary>
        public ICommand EditTrackSectionCommand { get; } = new EditTrackSectionCommand();
        public ICommand EditBestLineCommand { get; } = new EditBestLineCommand();
        public ICommand EditTrackObjectSettingsCommand { get; } = new EditTrackObjectSettingsCommand();
        public ICommand EditTrackObjectShapeCommand { get; } = new EditTrackObjectShapeCommand();

        private TrackSectionViewModelCollection _trackSections;
        private TrackSectionViewModelCollection _pitLaneSections;
        private BestLineSegmentViewModelCollection _bestLineSegments;
        private ObservableCollection<TrackObjectSettingsViewModel> _trackObjectSettings;
        private ObservableCollection<TrackObjectShapeViewModel> _trackObjectShapes;
        private TrackCameraCommandViewModelCollection _trackCameraCommands;
        private short _computerCarLineDisplacement;

        public TrackViewModel()
        {
            // Track and pit-lane sections use the same collection type, and each of these
            // collections, like the racing-line and camera ones, is given this view model as its
            // owner.
            _trackSections = new TrackSectionViewModelCollection(this);
            _pitLaneSections = new TrackSectionViewModelCollection(this);
            _bestLineSegments = new BestLineSegmentViewModelCollection(this);
            // Object settings and shapes are plain observable collections, with no owner and no
            // selected index.
            _trackObjectSettings = new ObservableCollection<TrackObjectSettingsViewModel>();
            _trackObjectShapes = new ObservableCollection<TrackObjectShapeViewModel>();

            TrackSettings = new TrackSettingsViewModel();
            ComputerCarBehavior = new ComputerCarBehaviorViewModel();
            CarSettings = new CarSettingsViewModel();
            TrackCameraCommands = new TrackCameraCommandViewModelCollection(this);
            TrackHeader = new TrackHeaderViewModel();
            ComputerCarSetup = new SetupViewModel("TrackSetup");
        }

        public TrackSectionViewModelCollection TrackSections
        {
            get { return _trackSections; }
            set { SetProperty(ref _trackSections, value, () => TrackSections); }
        }

        /// <summary>
        /// The layout comes from MainViewModelPasserArounder, not from a reference held here, so
        /// the global MainViewModel and its TrackLayoutViewModel must both be set before this is
        /// called.
        /// </summary>
        public void RecalculateLayout()
        {
            var mainViewModel = MainViewModelPasserArounder.MainViewModel;
            TrackLayoutViewModel trackLayout = MainViewModelPasserArounder.MainViewModel.TrackLayoutViewModel;

            // Zoom, centre and offsets are captured first and written back last, so whatever the
            // full calculation and display updates leave in them is replaced and the user's pan
            // and zoom survive; a zoom of 2.5, for example, is still 2.5 afterwards.
            double zoomFactor = trackLayout.ZoomFactor;
            Point trackCenterPoint = trackLayout.CenterPoint;
            int offsetX = trackLayout.OffsetX;
            int offsetY = trackLayout.OffsetY;

            trackLayout.PerformFullCalculation();
            // The Draw flags on the main view model decide which layers are displayed after the
            // shapes are rebuilt.
            trackLayout.SetDisplayTrackShapeData(mainViewModel.DrawTrack);
            trackLayout.SetDisplayPitLaneShapeData(mainViewModel.DrawPitLane);
            trackLayout.SetDisplayVergeData(mainViewModel.DrawVerges);
            trackLayout.SetDisplayTrackSideObjectData(mainViewModel.DrawTrackSideObjects);

            trackLayout.CenterPoint = trackCenterPoint;
            trackLayout.ZoomFactor = zoomFactor;
            trackLayout.OffsetX = offsetX;
            trackLayout.OffsetY = offsetY;
        }

        /// <summary>
        /// The selected indexes live in the collections, which the tree's right-click handlers
        /// set, so the context menu commands read the same index.
        /// </summary>
        public int SelectedTrackSectionIndex
        {
            // Reads and writes go straight to whichever collection TrackSections currently holds,
            // so replacing the collection also replaces the selection.
            get { return TrackSections.SelectedIndex; }
            set { TrackSections.SelectedIndex = value; }
        }

        public int SelectedPitLaneSectionIndex
        {
            get { return PitLaneSections.SelectedIndex; }
            set { PitLaneSections.SelectedIndex = value; }
        }

        public int SelectedBestLineSectionIndex
        {
            get { return BestLineSegments.SelectedIndex; }
            set { BestLineSegments.SelectedIndex = value; }
        }

        /// <summary>
        /// Sets each section's Index to its position; after the third of five sections is removed,
        /// the last two go from 3 and 4 to 2 and 3. Without a call after an insert, remove or
        /// reorder, the Index values no longer match list order.
        /// </summary>
        public void RecalculateTrackSectionIndexes()
        {
            for (int i = 0; i < TrackSections.Count; i++)
                TrackSections[i].Index = i;
        }

        public void RecalculatePitLaneSectionIndexes()
        {
            for (int i = 0; i < PitLaneSections.Count; i++)
                PitLaneSections[i].Index = i;
        }

        public void RecalculateBestLineSectionIndexes()
        {
            for (int i = 0; i < BestLineSegments.Count; i++)
                BestLineSegments[i].Index = i;
        }

        public TrackSectionViewModelCollection PitLaneSections
        {
            get { return _pitLaneSections; }
            set { SetProperty(ref _pitLaneSections, value, () => PitLaneSections); }
        }

        public BestLineSegmentViewModelCollection BestLineSegments
        {
            get { return _bestLineSegments; }
            set { SetProperty(ref _bestLineSegments, value, () => BestLineSegments); }
        }

        public ObservableCollection<TrackObjectSettingsViewModel> TrackObjectSettings
        {
            get { return _trackObjectSettings; }
            set { SetProperty(ref _trackObjectSettings, value, () => TrackObjectSettings); }
        }

        public ObservableCollection<TrackObjectShapeViewModel> TrackObjectShapes
        {
            get { return _trackObjectShapes; }
            set { SetProperty(ref _trackObjectShapes, value, () => TrackObjectShapes); }
        }

        public TrackCameraCommandViewModelCollection TrackCameraCommands
        {
            get { return _trackCameraCommands; }
            set { SetProperty(ref _trackCameraCommands, value, () => TrackCameraCommands); }
        }

        /// <summary>
        /// TrackSettings and TrackHeader are set once in the constructor and cannot be replaced,
        /// while the setup, behaviour and car settings can be swapped whole.
        /// </summary>
        public TrackSettingsViewModel TrackSettings { get; }
        public TrackHeaderViewModel TrackHeader { get; }
        public SetupViewModel ComputerCarSetup { get; set; }
        public ComputerCarBehaviorViewModel ComputerCarBehavior { get; set; }
        public CarSettingsViewModel CarSettings { get; set; }

        public short ComputerCarLineDisplacement
        {
            get { return _computerCarLineDisplacement; }
            set { SetProperty(ref _computerCarLineDisplacement, value, () => ComputerCarLineDisplacement); }
        }

        private byte[] _horizonBytes;

        /// <summary>
        /// MainTreeWindow's horizon handler reads this value to seed its dialog and writes the
        /// dialog's result back here on a true result.
        /// </summary>
        public byte[] HorizonBytes
        {
            get { return _horizonBytes; }
            set { SetProperty(ref _horizonBytes, value, () => HorizonBytes); }
        }
    }
}
