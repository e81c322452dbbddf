/*
 * Code-behind for the conversion dialog. The browse handlers put chosen file paths into the view
 * model held in DataContext. The confirm handler checks that all three paths are set and that the
 * source and template files can be parsed by their respective readers. Only then does it set
 * DialogResult, which lets ConvertTrackCommand continue.
 */
using System.Windows;
using ArgData;
using Arg2Data;
using ArgTrack.Features.Main;
using ArgTrack.Features.Persistence;
using ArgTrack.Features.TrackEditing;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackConversion
{
    /// <summary>
    /// Interaction logic for TrackConversionWindow.xaml
    /// </summary>
    public partial class TrackConversionWindow : Window
    {
        public TrackConversionWindow()
        {
            InitializeComponent();
        }

        private void BrowseSourceTrack_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as TrackConversionViewModel;
            var filename = new FileDialog().SelectAnyFileToOpen();
            // A null or empty filename, as when the picker is dismissed, leaves the existing path
            // untouched.
            if (!string.IsNullOrEmpty(filename))
            {
                viewModel.SourceTrackPath = filename;
            }
        }

        private void BrowseTemplateTrack_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as TrackConversionViewModel;
            var filename = new FileDialog().SelectAnyFileToOpen();
            if (!string.IsNullOrEmpty(filename))
            {
                viewModel.TemplateTrackPath = filename;
            }
        }

        private void BrowseTargetTrack_OnClick(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as TrackConversionViewModel;
            // The target uses a save dialog, so the chosen file does not have to exist yet.
            var filename = new FileDialog().SelectAnyFileToSave();
            if (!string.IsNullOrEmpty(filename))
            {
                viewModel.TargetTrackPath = filename;
            }
        }

        private TrackConversionViewModel ViewModel => DataContext as TrackConversionViewModel;

        /// <summary>
        /// Checks run in a fixed order and stop at the first problem with a single message, so the
        /// user fixes one field at a time.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Check the source track
            if (string.IsNullOrEmpty(ViewModel.SourceTrackPath))
            {
                MessageBox.Show("Please select a GP2 source track", "ArgTrack", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            if (string.IsNullOrEmpty(ViewModel.TemplateTrackPath))
            {
                MessageBox.Show("Please select an F1GP template track", "ArgTrack", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            if (string.IsNullOrEmpty(ViewModel.TargetTrackPath))
            {
                MessageBox.Show("Please select a target track", "ArgTrack", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // The parsed track is discarded; the read only proves that the file parses, and
            // ConvertTrackCommand reads it again after the dialog closes.
            try
            {
                var gp2 = new Arg2Data.TrackReader();
                gp2.Read(ViewModel.SourceTrackPath);
            }
            catch(System.Exception)
            {
                MessageBox.Show("There was a problem reading the GP2 source track.", "ArgTrack", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            
            
            // Check the template track
            try
            {
                var f1gp = new ArgData.TrackReader();
                f1gp.Read(ViewModel.TemplateTrackPath);
            }
            catch (System.Exception)
            {
                MessageBox.Show("There was a problem reading the F1GP template track.", "ArgTrack", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Assigning DialogResult closes the modal window and makes ShowDialog return true;
            // every earlier return leaves the dialog open.
            DialogResult = true;
        }
    }
}
