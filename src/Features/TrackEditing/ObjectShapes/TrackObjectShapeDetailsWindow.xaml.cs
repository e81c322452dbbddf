using System.Windows;

namespace ArgTrack.Features.TrackEditing.ObjectShapes
{
    public partial class TrackObjectShapeDetailsWindow : Window
    {
        public TrackObjectShapeDetailsWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The description is rebuilt so that it matches an edited signature.
        /// </summary>
        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            (DataContext as TrackObjectShapeViewModel)?.SetDescriptionBasedOnData();
            DialogResult = true;
        }
    }
}
