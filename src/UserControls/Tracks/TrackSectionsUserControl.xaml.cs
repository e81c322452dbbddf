/*
 * Code-behind for a list of track sections, where a double-click hands the selected
 * TrackSectionViewModel to EditTrackSectionCommand so it can be edited.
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
    ///     UserControl for a list of Track sections
    /// </summary>
    public partial class TrackSectionsUserControl : UserControl
    {
        #region Construct

        public TrackSectionsUserControl()
        {
            InitializeComponent();
        }

        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The handler acts only when a ListView raises it; any other sender is ignored.
            var listView = sender as ListView;
            if (listView == null)
                return;

            // Double-clicking with no selection, or on an item of another type, does nothing.
            var section = listView.SelectedValue as TrackSectionViewModel;
            if (section == null)
                return;

            // Each double-click creates a new command instance instead of reusing one.
            new EditTrackSectionCommand().Execute(section);
        }

        #endregion
    }
}
