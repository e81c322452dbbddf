using System.Windows;
using ArgTrack.Features.TrackEditing;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class EditSingleByteValueCommand : CommandBase
    {
        /// <summary>
        /// Edits a copy of the single byte value and writes it back only when the dialog is
        /// confirmed.
        /// </summary>
        public override void Execute(object parameter)
        {
            var eleveationByte = parameter as EditableByteData;
            if (eleveationByte == null)
            {
                return;
            }

            var eleveationByteCopy = new EditableByteData(eleveationByte.Value);

            var trackGenericByteValueDetailsWindow = new TrackGenericByteValueDetailsWindow()
            {
                Owner = Application.Current.MainWindow,
                DataContext = eleveationByteCopy
            };

            bool? dialogResult = trackGenericByteValueDetailsWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                eleveationByte.Value = eleveationByteCopy.Value;
            }
        }
    }
}
