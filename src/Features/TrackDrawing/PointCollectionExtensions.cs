/*
 * Gives WPF PointCollection an AddRange that appends points one at a time, in the order the
 * sequence yields them.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace ArgTrack.Features.TrackDrawing
{
    public static class PointCollectionExtensions
    {
        public static void AddRange(this PointCollection original, IEnumerable<Point> points)
        {
            foreach (Point point in points)
            {
                original.Add(point);
            }
        }
    }
}
