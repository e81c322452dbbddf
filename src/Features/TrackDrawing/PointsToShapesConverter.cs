/*
 * Wraps a list of points as a single drawable shape, taking stroke brush, stroke thickness and
 * fill either one by one or from a DrawingLayout. The drawing calculators join the returned
 * one-item collections into their own shape lists with AddRange.
 */
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace ArgTrack.Features.TrackDrawing
{
    public static class PointsToShapesConverter
    {
        public static ObservableCollection<TrackShapeData> Convert(PointCollection points, 
                                                                DrawingLayout drawingLayout)
        {
            // Unpacks the layout's three style values and hands them to the overload below, so
            // both overloads build shapes the same way.
            return Convert(points, drawingLayout.StrokeBrush, 
                                    drawingLayout.StrokeThickness, 
                                    drawingLayout.FillBrush);
        }

        /// <summary>
        /// Always returns a new collection holding exactly one TrackShapeData that shares the given
        /// PointCollection instance.
        /// </summary>
        public static ObservableCollection<TrackShapeData> Convert(PointCollection points, 
                                                                Brush strokeBrush,
                                                                double strokeThickness,
                                                                Brush fillBrush)
        {
            var pointDataCollection = new ObservableCollection<TrackShapeData>();
            // TrackShapeData(points) keeps the given collection as Points, so later edits to it
            // show in the shape.
            var pointData = new TrackShapeData(points)
            {
                StrokeThickness = strokeThickness,
                Stroke = strokeBrush,
                Fill = fillBrush
            };

            pointDataCollection.Add(pointData);

            return pointDataCollection;
        }
    }
}
