/*
 * Track header settings dialog. Its OK button sets DialogResult true, which closes it so the edit
 * command keeps the edited copy.
 */
using System.Windows;

namespace ArgTrack.Features.TrackEditing.WorldLocation
{
    public partial class TrackHeaderSettingsWindow : Window
    {
        public TrackHeaderSettingsWindow()
        {
            InitializeComponent();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
