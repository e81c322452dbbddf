/*
 * Object settings dialog code-behind; OK sets DialogResult true, which closes the window and makes
 * the caller's ShowDialog return true.
 */
using System.Windows;

namespace ArgTrack.Features.TrackEditing.ObjectSettings
{
    public partial class TrackObjectSettingsDetailsWindow : Window
    {
        public TrackObjectSettingsDetailsWindow()
        {
            InitializeComponent();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
