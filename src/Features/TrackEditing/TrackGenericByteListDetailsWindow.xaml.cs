/*
 * Dialog listing the bytes of a raw block. Double-clicking an entry opens the single byte editor
 * for it, and OK closes the dialog with a true result.
 */
using System.Windows;
using System.Windows.Input;
using ArgTrack.Commands.Tracks;

namespace ArgTrack.Features.TrackEditing
{
    public partial class TrackGenericByteListDetailsWindow : Window
    {
        public TrackGenericByteListDetailsWindow()
        {
            InitializeComponent();
        }

        private void ByteList_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click with no entry selected does nothing.
            var byteData = ByteList.SelectedItem as EditableByteData;
            if (byteData == null)
                return;

            new EditSingleByteValueCommand().Execute(byteData);
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
