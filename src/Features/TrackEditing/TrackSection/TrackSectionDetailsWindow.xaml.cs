/*
 * Dialog for one track section. Double-clicking a command in its list opens the command editor on
 * that command object, and OK closes the dialog with a true result.
 */
using System.Windows;
using System.Windows.Input;
using ArgTrack.Commands.Tracks;

namespace ArgTrack.Features.TrackEditing.TrackSection
{
    public partial class TrackSectionDetailsWindow : Window
    {
        public TrackSectionDetailsWindow()
        {
            InitializeComponent();
        }

        private void CommandList_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicks that land with nothing selected are ignored.
            var command = CommandList.SelectedItem as TrackSectionCommandViewModel;
            if (command == null)
                return;

            new EditTrackCommandCommand().Execute(command);
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
