using System.Windows.Input;
using ArgTrack.Commands;
using ArgTrack.Commands.Tracks;
using ArgTrack.ViewModels.Track;
using System.ComponentModel;

namespace ArgTrack.ViewModels {
	public class MainViewModel : BaseViewModel, IDataErrorInfo {
		#region Commands
		/// <summary>
		/// Load and save each get their own FileDialog, built once per view model.
		/// </summary>
		public ICommand LoadTrackCommand { get; } = new LoadTrackCommand(new FileDialog());
		public ICommand SaveTrackCommand { get; } = new SaveTrackCommand(new FileDialog());
		public ICommand ExitApplicationCommand { get; } = new ExitApplicationCommand();
		public ICommand HelpDocsCommand { get; } = new HelpDocsCommand();
		public ICommand ValidateTrackCommand { get; } = new ValidateTrackCommand();
		public ICommand ConvertTrackCommand { get; } = new ConvertTrackCommand();

		public ICommand OpenAboutTabCommand { get; } = new OpenAboutTabCommand();

		public ICommand ShowWarningMessageCommand { get; } = new ShowWarningMessageCommand();
		public ICommand ShowErrorMessageCommand { get; } = new ShowErrorMessageCommand();
		public ICommand ShowMessageCommand { get; } = new ShowMessageCommand();
		#endregion

		public MainViewModel() {
			// Both tab view models exist before any binding reads them; their public setters can
			// still replace them later.
			AboutTabViewModel = new AboutTabViewModel();
			TrackTabViewModel = new TrackTabViewModel();
		}

		private bool _hasLoadedTrack;
		public bool HasLoadedTrack {
			get { return _hasLoadedTrack; }
			set { SetProperty(ref _hasLoadedTrack, value, () => HasLoadedTrack); }
		}

		public string Error { get; }

		/// <summary>
		/// Every column gets an empty string, which IDataErrorInfo reads as no error, so no
		/// property here ever fails validation.
		/// </summary>
		public string this[string columnName] => "";

		public AboutTabViewModel AboutTabViewModel { get; set; }

		public TrackTabViewModel TrackTabViewModel { get; set; }

		#region Main TabControl tabs indexes
		private int _selectedMainTabIndex;
		public int SelectedMainTabIndex {
			get { return _selectedMainTabIndex; }
			set { SetProperty(ref _selectedMainTabIndex, value, () => SelectedMainTabIndex); }
		}
		#endregion
	}
}
