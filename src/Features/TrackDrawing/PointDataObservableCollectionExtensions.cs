/*
 * Adds AddRange for ObservableCollection of TrackShapeData, appending items one at a time, so each
 * Add raises its own change notification.
 */
using System.Collections.ObjectModel;

namespace ArgTrack.Features.TrackDrawing
{
    public static class PointDataObservableCollectionExtensions
    {
        public static void AddRange(this ObservableCollection<TrackShapeData> original, ObservableCollection<TrackShapeData> collection)
        {
            foreach (TrackShapeData pd in collection)
            {
                original.Add(pd);
            }
        }
    }
}
