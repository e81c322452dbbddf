/*
 * Single byte dialog code-behind; OK sets DialogResult true, which closes the window and makes
 * ShowDialog return true.
 */
using System.Windows;

namespace ArgTrack.Features.TrackEditing
{
    public partial class TrackGenericByteValueDetailsWindow : Window
    {
        public TrackGenericByteValueDetailsWindow()
        {
            InitializeComponent();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
