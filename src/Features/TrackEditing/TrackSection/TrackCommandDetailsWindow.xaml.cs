/*
 * Section command dialog code-behind; OK sets DialogResult true, closing the window so ShowDialog
 * returns true.
 */
using System.Windows;

namespace ArgTrack.Features.TrackEditing.TrackSection
{
    public partial class TrackCommandDetailsWindow : Window
    {
        public TrackCommandDetailsWindow()
        {
            InitializeComponent();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
