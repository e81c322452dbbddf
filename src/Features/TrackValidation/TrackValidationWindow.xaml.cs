/*
 * Code-behind for the validation window; the constructor only loads its XAML layout.
 */
using System.Windows;

namespace ArgTrack.Features.TrackValidation
{
    public partial class TrackValidationWindow : Window
    {
        public TrackValidationWindow()
        {
            InitializeComponent();
        }
    }
}
