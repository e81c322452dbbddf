using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using ArgTrack.Features.TrackEditing.ObjectSettings;

namespace ArgTrack.Features.TrackDrawing
{
    public static class TracksideObjectsCalculator
    {
        /// <summary>
        /// Half the side of the square drawn for an object, in length units.
        /// </summary>
        private const double ObjectHalfSize = 0.5;

        /// <summary>
        /// One small square per object setting. Offset is taken as the distance along the track in
        /// length units, so it indexes the one-per-length road segments; DistanceFromTrack is the
        /// sideways distance from the centre line in width units (1024 per length unit), positive
        /// to the right. Settings whose Offset falls outside the track are left out.
        /// Nothing tells which objects belong to the pit lane, so for the pit lane (isMainTrack
        /// false) the collection is empty.
        /// </summary>
        public static ObservableCollection<TrackShapeData> Calculate(List<RoadLayoutSectionData> roadSections,
            List<RoadLayoutSectionData> roadSectionsOnePerLength,
            ObservableCollection<TrackObjectSettingsViewModel> objectSettings,
            bool isMainTrack)
        {
            var shapes = new ObservableCollection<TrackShapeData>();
            if (!isMainTrack)
                return shapes;

            foreach (TrackObjectSettingsViewModel setting in objectSettings)
            {
                if (setting.Offset < 0 || setting.Offset >= roadSectionsOnePerLength.Count)
                    continue;

                RoadLayoutSectionData section = roadSectionsOnePerLength[setting.Offset];
                double angle = GeometryConversions.RadiansFromGameAngle(section.StartAngle);
                // A negative perpendicular distance goes to the right.
                Point center = Geometry.GetLegacyPointPerpendicular(section.StartPosition, angle, -setting.DistanceFromTrack / LayoutConstants.TrackWidthUnitsPerLengthUnit);

                var points = new PointCollection
                {
                    new Point(center.X - ObjectHalfSize, center.Y - ObjectHalfSize),
                    new Point(center.X + ObjectHalfSize, center.Y - ObjectHalfSize),
                    new Point(center.X + ObjectHalfSize, center.Y + ObjectHalfSize),
                    new Point(center.X - ObjectHalfSize, center.Y + ObjectHalfSize),
                };

                DrawingLayout layout = setting.Id == 5 ? DrawingLayout.ForTrackSideObjectsId5() : DrawingLayout.ForTrackSideObjects();
                shapes.AddRange(PointsToShapesConverter.Convert(points, layout));
            }

            return shapes;
        }
    }
}
