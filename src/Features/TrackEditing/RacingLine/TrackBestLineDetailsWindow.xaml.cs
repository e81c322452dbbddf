/*
 * Racing line segment dialog code-behind; OK sets DialogResult true, closing the window so
 * ShowDialog returns true.
 */
using System.Windows;

namespace ArgTrack.Features.TrackEditing.RacingLine
{
    public partial class TrackBestLineDetailsWindow : Window
    {
        public TrackBestLineDetailsWindow()
        {
            InitializeComponent();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
