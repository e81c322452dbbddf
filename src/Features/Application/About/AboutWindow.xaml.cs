/*
 * Code-behind for a WPF window that only loads its XAML content.
 */
using System.Windows;

namespace ArgTrack.Features.Application.About
{
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();
        }
    }
}
