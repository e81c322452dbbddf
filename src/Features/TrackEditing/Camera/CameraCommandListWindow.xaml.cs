using System.Windows;
using System.Windows.Controls;

namespace ArgTrack.Features.TrackEditing.Camera
{
    public partial class CameraCommandListWindow : Window
    {
        public CameraCommandListWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Commits the row still being edited, so its values are in the list before it is kept.
        /// </summary>
        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            CameraCommandsGrid.CommitEdit(DataGridEditingUnit.Row, true);
            DialogResult = true;
        }
    }
}
