/*
 * Racing line header dialog code-behind; OK sets DialogResult true, which closes the window and
 * makes ShowDialog return true.
 */
using System.Windows;

namespace ArgTrack.Features.TrackEditing.RacingLine
{
    public partial class ComputerCarLineHeaderWindow : Window
    {
        public ComputerCarLineHeaderWindow()
        {
            InitializeComponent();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
