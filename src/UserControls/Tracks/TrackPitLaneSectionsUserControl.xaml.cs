/*
 * Code-behind for a list of pit lane track sections. A double-click on the list opens the selected
 * section for editing by passing it to a new EditTrackSectionCommand.
 */
#region

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ArgTrack.Features.TrackEditing.TrackSection;

#endregion

namespace ArgTrack.UserControls.Tracks
{
	/// <summary>
	///     UserControl for a list of Track sections for pitlane purpose
	/// </summary>
	public partial class TrackPitLaneSectionsUserControl : UserControl
	{
		#region Construct

		public TrackPitLaneSectionsUserControl()
		{
			InitializeComponent();
		}

		private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			var listView = sender as ListView;
			if (listView == null)
				return;

			// A double-click with nothing selected, or on an item that is not a
			// TrackSectionViewModel, does nothing.
			var section = listView.SelectedValue as TrackSectionViewModel;
			if (section == null)
				return;

			new EditTrackSectionCommand().Execute(section);
		}

		#endregion
	}
}
