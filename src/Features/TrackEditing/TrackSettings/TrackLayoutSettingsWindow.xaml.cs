/*
 * Track layout settings dialog. Its OK button sets DialogResult true, which closes it and tells
 * the edit command to keep the changes.
 */
using System.Windows;

namespace ArgTrack.Features.TrackEditing.TrackSettings
{
    public partial class TrackLayoutSettingsWindow : Window
    {
        public TrackLayoutSettingsWindow()
        {
            InitializeComponent();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
