/*
 * Static factories build the stroke and fill settings for each kind of shape drawn on a track map,
 * and every call returns a new instance with freshly created brushes, so changing one result does
 * not affect another.
 */
using System.Windows.Media;

using ArgData.Entities;


namespace ArgTrack.Features.TrackDrawing
{
    /// <summary>
    /// Holds the two brushes and the line width that a renderer applies to one shape; every factory
    /// below sets all three.
    /// </summary>
    public class DrawingLayout
    {
        public Brush StrokeBrush { get; set; }
        public Brush FillBrush { get; set; }
        /// <summary>
        /// The factories use 0.025 for verges, 0.1 for the track, pit lane and object outlines, and
        /// 0.2 for the technical lines.
        /// </summary>
        public double StrokeThickness { get; set; }

        public static DrawingLayout ForTrack()
        {
            // Track and pit lane share the same grey fill and differ only in stroke colour: white
            // here, yellow in ForPitLane.
            var layout = new DrawingLayout() { StrokeThickness = 0.1, StrokeBrush = new SolidColorBrush(Color.FromRgb(255, 255, 255)), FillBrush = new SolidColorBrush(Color.FromRgb(137, 137, 133)) };
            return layout;
        }

        public static DrawingLayout ForPitLane()
        {
            var layout = new DrawingLayout() { StrokeThickness = 0.1, StrokeBrush = new SolidColorBrush(Color.FromRgb(255, 255, 0)), FillBrush = new SolidColorBrush(Color.FromRgb(137, 137, 133)) };
            return layout;
        }

        public static DrawingLayout ForVerges(SurroundingArea surroundingArea)
        {
            DrawingLayout layout;
            Color c = Color.FromRgb(85, 135, 57);
            // Any surrounding area other than GrassArea switches the fill from green (85, 135, 57)
            // to grey (142, 142, 146).
            if (surroundingArea != SurroundingArea.GrassArea)
            {
                c = Color.FromRgb(142, 142, 146);
            }
            // Verge outlines are a quarter as thick as track outlines: 0.025 against 0.1.
            layout = new DrawingLayout() { StrokeThickness = 0.025, StrokeBrush = new SolidColorBrush(Color.FromRgb(255, 255, 255)), FillBrush = new SolidColorBrush(c) };
            return layout;
        }

        public static DrawingLayout ForTrackSideObjects()
        {
            var layout = new DrawingLayout() { StrokeThickness = 0.1, StrokeBrush = new SolidColorBrush(Color.FromRgb(255, 255, 255)), FillBrush = new SolidColorBrush(Color.FromRgb(0, 128, 255)) };
            return layout;
        }

        public static DrawingLayout ForTrackSideObjectsId5()
        {
            // Matches ForTrackSideObjects except for a green fill instead of blue.
            var layout = new DrawingLayout() { StrokeThickness = 0.1, StrokeBrush = new SolidColorBrush(Color.FromRgb(255, 255, 255)), FillBrush = new SolidColorBrush(Color.FromRgb(0, 145, 38)) };
            return layout;
        }

        public static DrawingLayout ForTechCenterPointLine()
        {
            // The three technical layouts use one colour for both stroke and fill, so a filled
            // shape shows no separate outline.
            var layout = new DrawingLayout { StrokeThickness = 0.2, StrokeBrush = new SolidColorBrush(Color.FromRgb(0, 200, 255)), FillBrush = new SolidColorBrush(Color.FromRgb(0, 200, 255)) };
            return layout;
        }

        public static DrawingLayout ForTechCenterArcLine()
        {
            var layout = new DrawingLayout { StrokeThickness = 0.2, StrokeBrush = new SolidColorBrush(Color.FromRgb(200, 0, 255)), FillBrush = new SolidColorBrush(Color.FromRgb(200, 0, 255)) };
            return layout;
        }

        public static DrawingLayout ForTechCircleCenter()
        {
            var layout = new DrawingLayout { StrokeThickness = 0.2, StrokeBrush = new SolidColorBrush(Color.FromRgb(0, 255, 165)), FillBrush = new SolidColorBrush(Color.FromRgb(0, 255, 165)) };
            return layout;
        }
    }
}
