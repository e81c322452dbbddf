/*
 * Main-window view model that the view binds to: it exposes the menu and message commands, the
 * About and track tabs' view models, the current track's view models, the drawing toggles and the
 * selected tab. Each settable state property raises change notification through SetProperty. The
 * IDataErrorInfo members report no validation errors.
 */
using System.Windows.Input;
using ArgTrack.Features.Application.About;
using ArgTrack.Features.Application.Shared;
using ArgTrack.Features.Persistence;
using ArgTrack.Features.TrackConversion;
using ArgTrack.Features.TrackDrawing;
using ArgTrack.Features.TrackValidation;
using ArgTrack.Infrastructure;
using System.ComponentModel;

namespace ArgTrack.Features.Main {
	public class MainViewModel : BaseViewModel, IDataErrorInfo {
		#region Commands
		/// <summary>
		/// Each command is built once per view model instance; load and save each get their own
		/// FileDialog.
		/// </summary>
		public ICommand LoadTrackCommand { get; } = new LoadTrackCommand(new FileDialog());
		public ICommand SaveTrackCommand { get; } = new SaveTrackCommand(new FileDialog());
		public ICommand ExitApplicationCommand { get; } = new ExitApplicationCommand();
		public ICommand HelpDocsCommand { get; } = new HelpDocsCommand();
		public ICommand ValidateTrackCommand { get; } = new ValidateTrackCommand();
		public ICommand ConvertTrackCommand { get; } = new ConvertTrackCommand();

		public ICommand OpenAboutWindowCommand { get; } = new OpenAboutWindowCommand();

		public ICommand ShowWarningMessageCommand { get; } = new ShowWarningMessageCommand();
		public ICommand ShowErrorMessageCommand { get; } = new ShowErrorMessageCommand();
		public ICommand ShowMessageCommand { get; } = new ShowMessageCommand();
		#endregion

		/// <summary>
		/// Only the two tab view models are created here; TrackViewModel and TrackLayoutViewModel
		/// stay null until something assigns them.
		/// </summary>
		public MainViewModel() {
			AboutTabViewModel = new AboutViewModel();
			TrackTabViewModel = new TrackTabViewModel();
		}

		private bool _hasLoadedTrack;
		public bool HasLoadedTrack {
			get { return _hasLoadedTrack; }
			// The lambda gives SetProperty the property name for the change notification.
			set { SetProperty(ref _hasLoadedTrack, value, () => HasLoadedTrack); }
		}

		public string Error { get; }

		/// <summary>
		/// Returns an empty string for every column, so bindings that validate through
		/// IDataErrorInfo see no errors.
		/// </summary>
		public string this[string columnName] => "";

		public AboutViewModel AboutTabViewModel { get; set; }

		public TrackTabViewModel TrackTabViewModel { get; set; }

		private TrackViewModel _trackViewModel;
		public TrackViewModel TrackViewModel {
			get { return _trackViewModel; }
			set { SetProperty(ref _trackViewModel, value, () => TrackViewModel); }
		}

		private TrackLayoutViewModel _trackLayoutViewModel;
		public TrackLayoutViewModel TrackLayoutViewModel {
			get { return _trackLayoutViewModel; }
			set { SetProperty(ref _trackLayoutViewModel, value, () => TrackLayoutViewModel); }
		}

		/// <summary>
		/// Clears the previous track's section outline; the load then builds a new layout. The
		/// old layout stays until then, since the tree's selection handler still reads it.
		/// </summary>
		public void ResetDrawingElements() {
			// Before any layout has been assigned the property is null, so there is no selection
			// to clear.
			if (TrackLayoutViewModel != null)
				TrackLayoutViewModel.SelectedTrackSection = null;
		}

		/// <summary>
		/// The drawing toggles of the menu, read by TrackViewModel.RecalculateLayout.
		/// </summary>
		private bool _drawTrack = true;
		/// <summary>
		/// All four toggles start true, so every element is drawn until the user turns it off.
		/// </summary>
		public bool DrawTrack {
			get { return _drawTrack; }
			set { SetProperty(ref _drawTrack, value, () => DrawTrack); }
		}

		private bool _drawPitLane = true;
		public bool DrawPitLane {
			get { return _drawPitLane; }
			set { SetProperty(ref _drawPitLane, value, () => DrawPitLane); }
		}

		private bool _drawVerges = true;
		public bool DrawVerges {
			get { return _drawVerges; }
			set { SetProperty(ref _drawVerges, value, () => DrawVerges); }
		}

		private bool _drawTrackSideObjects = true;
		public bool DrawTrackSideObjects {
			get { return _drawTrackSideObjects; }
			set { SetProperty(ref _drawTrackSideObjects, value, () => DrawTrackSideObjects); }
		}

		#region Main TabControl tabs indexes
		private int _selectedMainTabIndex;
		/// <summary>
		/// Index into the main TabControl; it starts at 0, the first tab.
		/// </summary>
		public int SelectedMainTabIndex {
			get { return _selectedMainTabIndex; }
			set { SetProperty(ref _selectedMainTabIndex, value, () => SelectedMainTabIndex); }
		}
		#endregion
	}
}
