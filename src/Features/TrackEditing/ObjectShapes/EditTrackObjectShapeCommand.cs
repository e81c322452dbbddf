/*
 * Lets the user edit a track object shape in a modal details window that works on a mapped copy
 * with a rebuilt description, and maps the copy back onto the shape only on confirmation.
 */
using System.Windows;
using ArgTrack.Mappers;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.ObjectShapes
{
    public class EditTrackObjectShapeCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var objectShape = parameter as TrackObjectShapeViewModel;
            if (objectShape == null)
            {
                return;
            }

            var objectShapeCopy = new TrackObjectShapeViewModel();
            TrackMapper.MapTrackObjectShapeViewModel(objectShape, objectShapeCopy);
            // The description is rebuilt from the copied data, since the mapping alone does not
            // set it.
            objectShapeCopy.SetDescriptionBasedOnData();

            var trackObjectShapeDetailsWindow = new TrackObjectShapeDetailsWindow()
            {
                Owner = System.Windows.Application.Current.MainWindow,
                DataContext = objectShapeCopy
            };

            bool? dialogResult = trackObjectShapeDetailsWindow.ShowDialog();

            // ShowDialog blocks until the window closes, and a false or null result skips the
            // mapping, leaving the original shape untouched.
            if (dialogResult.HasValue && dialogResult.Value)
            {
                TrackMapper.MapTrackObjectShapeViewModel(objectShapeCopy, objectShape);
            }
        }
    }
}
