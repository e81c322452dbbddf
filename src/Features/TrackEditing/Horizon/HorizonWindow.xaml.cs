/*
 * Horizon dialog code-behind; OK sets DialogResult true, closing the window so the caller's
 * ShowDialog returns true.
 */
using System.Windows;

namespace ArgTrack.Features.TrackEditing.Horizon
{
    public partial class HorizonWindow : Window
    {
        public HorizonWindow()
        {
            InitializeComponent();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
