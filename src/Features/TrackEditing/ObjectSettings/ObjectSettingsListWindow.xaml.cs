/*
 * Shows a list of object settings in a window. Double-clicking a row opens the selected
 * TrackObjectSettingsViewModel through the edit command, and the close button shuts the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ArgTrack.Features.Main;

namespace ArgTrack.Features.TrackEditing.ObjectSettings
{
    public partial class ObjectSettingsListWindow : Window
    {
        public ObjectSettingsListWindow()
        {
            InitializeComponent();
        }

        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click on empty space, or a selection that is not a
            // TrackObjectSettingsViewModel, yields null, so nothing is edited.
            var selectedObjectSettings = (sender as ListView)?.SelectedValue as TrackObjectSettingsViewModel;

            if (selectedObjectSettings == null) return;

            // A new command instance is made for each double-click rather than using the view
            // model's own Edit command.
            var editCommand = new EditTrackObjectSettingsCommand();
            editCommand.Execute(selectedObjectSettings);
        }

        private void CloseButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
