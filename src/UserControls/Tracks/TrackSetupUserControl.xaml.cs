/*
 * Code-behind for the track setup control, with no logic beyond loading its XAML layout.
 */
#region

using System.Windows.Controls;

#endregion

namespace ArgTrack.UserControls.Tracks
{
    /// <summary>
    ///     UserControl for a Track
    /// </summary>
    public partial class TrackSetupUserControl : UserControl
    {
        #region Construct

        public TrackSetupUserControl()
        {
            // InitializeComponent builds the element tree declared in the matching XAML file.
            InitializeComponent();
        }

        #endregion
    }
}
