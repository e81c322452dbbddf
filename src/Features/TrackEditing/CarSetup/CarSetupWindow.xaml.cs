/*
 * Car setup dialog code-behind; OK sets DialogResult true, which closes the window and makes
 * ShowDialog return true.
 */
using System.Windows;

namespace ArgTrack.Features.TrackEditing.CarSetup
{
    public partial class CarSetupWindow : Window
    {
        public CarSetupWindow()
        {
            InitializeComponent();
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
