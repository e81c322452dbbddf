/*
 * Prepares everything the track drawing view binds to for one track: the shape collections for
 * road, verges, pit lane, trackside objects and debug overlays, a visibility flag per layer, and
 * the scroll and transform state. PerformFullCalculation rebuilds all shapes from the track view
 * model and ends in RecalculateViewAndScrollbars. That step measures the shapes' bounding box,
 * derives scroll ranges from the zoomed size against the viewport, and rebuilds the matrix.
 * Changing ZoomFactor reruns that view step, while changing OffsetX or OffsetY only rebuilds the
 * matrix. Field-backed properties notify bindings through SetProperty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using ArgData.Entities;
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackDrawing
{
    /// <summary>
    /// Main ViewModel for drawing the track points for a particular track.
    /// </summary>
    public class TrackLayoutViewModel : BaseViewModel
    {

        /// <summary>
        /// Source of the sections, header width, object settings and surrounding-area setting. It
        /// is read again on every PerformFullCalculation, so changes to it show only after that
        /// call.
        /// </summary>
        private readonly TrackViewModel _trackViewModel;
        private double _matrixOffsetX;
        private double _matrixOffsetY;
        private PointCollection _boundingRectangle;
        private Point _centerPoint;
        private Point _maxPoint;
        private Point _minPoint;
        private Matrix _matrix;
        private double _viewportWidth;
        private double _viewportHeight;
        private double _trackRenderWidth;
        private double _trackRenderHeight;
        private int _scrollMinX;
        private int _scrollMaxX;
        private int _scrollWidth;
        private int _offsetX;
        private int _scrollMinY;
        private int _scrollMaxY;
        private int _scrollHeight;
        private int _offsetY;
        /// <summary>
        /// Starts at 2, so a track whose points span 400 units renders 800 pixels wide until the
        /// zoom changes.
        /// </summary>
        private double _zoomFactor = 2.0;
        private string _surroundingAreaColor;
        /// <summary>
        /// The four debug overlays start Hidden through these initializers. The main layer flags
        /// further down keep the Visibility default, which is Visible.
        /// </summary>
        private Visibility _displayDebugCircleCenterIndicatorsData = Visibility.Hidden;
        private Visibility _displayDebugLineBetweenSectionCentersData = Visibility.Hidden;
        private Visibility _displayDebugLineAlongTrackCenterData = Visibility.Hidden;
        private Visibility _displayDebugViewportDebugging = Visibility.Hidden;

        // Commands
        public ICommand ZoomTrackViewInCommand { get; } = new ZoomTrackViewCommand(0.5);
        public ICommand ZoomTrackViewOutCommand { get; } = new ZoomTrackViewCommand(-0.5);
        public ICommand RedrawViewCommand { get; } = new RedrawViewCommand();

        /// <summary>
        /// ViewportHeight is still 0 here, so the view step at the end of PerformFullCalculation
        /// returns early. Scroll ranges and the matrix stay unset until
        /// RecalculateViewAndScrollbars runs again after the view has set its viewport size.
        /// </summary>
        public TrackLayoutViewModel(TrackViewModel trackViewModel)
        {
            _trackViewModel = trackViewModel;
            PerformFullCalculation();
        }

        /// <summary>
        /// Rebuilds every drawable collection from the current track data, then the view. Center
        /// points per section come first, road sections are derived from them with a width, and the
        /// shape calculators consume those, so each step depends on the ones before it.
        /// </summary>
        public void PerformFullCalculation()
        {
            var result = CenterPointsGeometryCalculator.CalculateCenterPointsPerSection(_trackViewModel);
            TrackSections = result.TrackSections;
            PitLaneSections = result.PitLaneSections;
            // The main road uses the track header's start width, and the pit lane uses the fixed
            // LayoutConstants.PitLaneWidth.
            RoadSections = RoadLayoutGeometryCalculator.CalculateRoadSections(result.TrackSections, _trackViewModel.TrackHeader.TrackStartWidth);
            var pitLaneRoadSections = RoadLayoutGeometryCalculator.CalculateRoadSections(result.PitLaneSections, LayoutConstants.PitLaneWidth);

            // A second set of sections, from the one-length-each calculation, feeds only the verge
            // and trackside object calculators, next to the regular road sections.
            var resultOnePerLength = CenterPointsGeometryCalculator.CalculateCenterPointsPerSectionOneLengthEach(_trackViewModel);
            RoadSectionsOnePerLength = RoadLayoutGeometryCalculator.CalculateRoadSections(resultOnePerLength.TrackSections, _trackViewModel.TrackHeader.TrackStartWidth);
            var pitLaneRoadSectionsOnePerLength = RoadLayoutGeometryCalculator.CalculateRoadSections(resultOnePerLength.PitLaneSections, LayoutConstants.PitLaneWidth);

            VergeData = VergeLayoutCalculator.Calculate(RoadSections, RoadSectionsOnePerLength);
            TrackData = RoadLayoutShapeCalculator.Calculate(RoadSections, DrawingLayout.ForTrack());
            // Pit lane shapes are built from the pit lane center sections plus the fixed width,
            // not from pitLaneRoadSections, which serve only the pit trackside objects.
            PitLaneShapeData = RoadLayoutShapeCalculator.Calculate(result.PitLaneSections, LayoutConstants.PitLaneWidth, DrawingLayout.ForPitLane());
            // The same calculator runs for the main track and the pit lane. Only the road section
            // lists and the final flag differ: true here, false on the next line.
            TrackSideObjectsShapeData = TracksideObjectsCalculator.Calculate(RoadSections, RoadSectionsOnePerLength, _trackViewModel.TrackObjectSettings, true);
            TrackSideObjectsPitShapeData = TracksideObjectsCalculator.Calculate(pitLaneRoadSections, pitLaneRoadSectionsOnePerLength, _trackViewModel.TrackObjectSettings, false);
            DebugCircleCenterIndicators = CircleCenterIndicatorDrawing.DrawCircleCenterIndicators(result.TrackSections, DrawingLayout.ForTechCircleCenter());
            DebugLineBetweenSectionCenters = CenterLineDrawingCalculator.CalculateDrawablePointsStraight(result.TrackSections);
            DebugLineAlongTrackCenter = CenterLineDrawingCalculator.CalculateDrawablePointsWithArcs(result.TrackSections);

            // Grass gives one fixed colour, and every other SurroundingArea value falls through to
            // the second.
            if (_trackViewModel.TrackSettings.SurroundingArea == SurroundingArea.GrassArea)
                SurroundingAreaColor = "#5E8136";
            else
                SurroundingAreaColor = "#818274";

            // Runs last because the bounding box is read from the shape collections assigned just
            // above.
            RecalculateViewAndScrollbars();
        }

        /// <summary>
        /// These section lists are assigned and read only within PerformFullCalculation.
        /// </summary>
        private List<LayoutSectionData> TrackSections { get; set; }
        private List<LayoutSectionData> PitLaneSections { get; set; }
        private List<RoadLayoutSectionData> RoadSections { get; set; }
        private List<RoadLayoutSectionData> RoadSectionsOnePerLength { get; set; }

        /// <summary>
        /// Derives the bounding box, centre, scroll ranges and matrix from the current shapes, zoom
        /// and viewport. It reads TrackData, VergeData, PitLaneShapeData and
        /// TrackSideObjectsShapeData, so PerformFullCalculation must have filled them first.
        /// </summary>
        public void RecalculateViewAndScrollbars()
        {
            // In the Desgin editor, Viewport Height is 0 and it messes up the calulations.
            if (Math.Abs(ViewportHeight) < .001)
                return;

            // find the min & max points, including trackside objects.
            var minPoint = new Point(double.MaxValue, double.MaxValue);
            // The minimum starts at double.MaxValue and the maximum at double.MinValue, so the
            // first point replaces both. With no points at all they keep these values.
            var maxPoint = new Point(double.MinValue, double.MinValue);

            // Only these four layers set the extent, so pit trackside objects and debug overlays
            // are left out. Union also drops shapes that compare equal.
            var allShapeData = TrackData
                .Union(VergeData)
                .Union(PitLaneShapeData)
                .Union(TrackSideObjectsShapeData);

            foreach (var shapeData in allShapeData)
            {
                foreach (var point in shapeData.Points)
                {
                    if (point.X < minPoint.X)
                        minPoint.X = point.X;

                    if (point.X > maxPoint.X)
                        maxPoint.X = point.X;

                    if (point.Y < minPoint.Y)
                        minPoint.Y = point.Y;

                    if (point.Y > maxPoint.Y)
                        maxPoint.Y = point.Y;
                }
            }

            // Five corners, with the last repeating the first, so a polyline drawn through them
            // closes the box.
            var rectangle = new PointCollection
            {
                new Point(minPoint.X, minPoint.Y),
                new Point(maxPoint.X, minPoint.Y),
                new Point(maxPoint.X, maxPoint.Y),
                new Point(minPoint.X, maxPoint.Y),
                new Point(minPoint.X, minPoint.Y),
            };

            MaxPoint = maxPoint;
            MinPoint = minPoint;

            BoundingRectangle = rectangle;
            // Midpoint of the box: min (-100, 20) and max (300, 220) give a centre of (100, 120).
            CenterPoint = new Point
            {
                X = minPoint.X + (maxPoint.X - minPoint.X) / 2,
                Y = minPoint.Y + (maxPoint.Y - minPoint.Y) / 2,
            };

            // The matrix is rebuilt last so that it uses the CenterPoint just set.
            UpdateScrollWidthParameters(maxPoint.X, minPoint.X);
            UpdateScrollHeightParameters(maxPoint.Y, minPoint.Y);
            RecalculateMatrixTransform();
        }

        /// <summary>
        /// Worked example: an extent of 400 at zoom 2 renders 800 wide. With a 600-wide viewport
        /// the magnitude is 200, giving ScrollWidth 200 and a range of -100 to 100. A viewport at
        /// least as wide as the render sets all three to 0.
        /// </summary>
        private void UpdateScrollWidthParameters(double maxX, double minX)
        {
            TrackRenderWidth = Math.Abs(AbsDiff(maxX, minX) * ZoomFactor);


            // calculate the scrollbar magnitude - the larger the track, the more the user has to scroll.
            var scrollMagnitudeX = Math.Round(TrackRenderWidth - ViewportWidth);

            if (scrollMagnitudeX < 0)
                scrollMagnitudeX = 0;

            ScrollWidth = Convert.ToInt32(scrollMagnitudeX);

            // map the scrollbar to the size of the track (the larger the track, the more scrolling must be available. 
            ScrollMinX = Convert.ToInt32((scrollMagnitudeX / 2)) * -1;
            ScrollMaxX = Convert.ToInt32(scrollMagnitudeX / 2);
        }
        /// <summary>
        /// Same computation as UpdateScrollWidthParameters, applied to the vertical extent and
        /// ViewportHeight.
        /// </summary>
        private void UpdateScrollHeightParameters(double maxY, double minY)
        {
            TrackRenderHeight = Math.Abs(AbsDiff(maxY, minY) * ZoomFactor);


            // calculate the scrollbar magnitude - the larger the track, the more the user has to scroll.
            var scrollMagnitudeY = Math.Round(TrackRenderHeight - ViewportHeight);

            if (scrollMagnitudeY < 0)
                scrollMagnitudeY = 0;

            ScrollHeight = Convert.ToInt32(scrollMagnitudeY);

            // map the scrollbar to the size of the track (the larger the track, the more scrolling must be available. 
            ScrollMinY = Convert.ToInt32((scrollMagnitudeY / 2)) * -1;
            ScrollMaxY = Convert.ToInt32(scrollMagnitudeY / 2);
        }

        /// <summary>
        /// Returns the non-negative difference regardless of argument order: (3, 7) and (7, 3) both
        /// give 4.
        /// </summary>
        private static double AbsDiff(double x, double y)
        {
            if (x > y)
                return x - y;

            return y - x;
        }

        /// <summary>
        /// Builds a Y-flipping transform that moves the track centre, shifted by the scroll
        /// offsets, to the origin. The offsets are zoomed pixels and the window applies the zoom
        /// after this matrix, so they are divided by the zoom factor here.
        /// </summary>
        private void RecalculateMatrixTransform()
        {
            // Example: CenterPoint (100, 120), zoom 2, OffsetX 40 and OffsetY -20 give offsets
            // -120 and 130. The centre maps to (-20, 10), which the zoom turns into (-40, 20), the
            // negated scroll offsets.
            MatrixOffsetX = -(OffsetX / ZoomFactor + CenterPoint.X);
            // The Y term adds CenterPoint.Y because the matrix negates Y.
            MatrixOffsetY = CenterPoint.Y - OffsetY / ZoomFactor;

            // With M22 = -1 the matrix maps (x, y) to (x + MatrixOffsetX, MatrixOffsetY - y), so
            // larger Y values appear higher on screen.
            Matrix = new Matrix(1, 0, 0, -1, MatrixOffsetX, MatrixOffsetY);
        }

        /// <summary>
        /// The two offsets are also exposed on their own; RecalculateMatrixTransform writes them
        /// before it builds Matrix.
        /// </summary>
        public double MatrixOffsetX
        {
            get => _matrixOffsetX;
            set => SetProperty(ref _matrixOffsetX, value, () => MatrixOffsetX);
        }

        public double MatrixOffsetY
        {
            get => _matrixOffsetY;
            set => SetProperty(ref _matrixOffsetY, value, () => MatrixOffsetY);
        }

        /// <summary>
        /// Closed outline of the extent, set by RecalculateViewAndScrollbars together with
        /// MinPoint, MaxPoint and CenterPoint.
        /// </summary>
        public PointCollection BoundingRectangle
        {
            get => _boundingRectangle;
            set => SetProperty(ref _boundingRectangle, value, () => BoundingRectangle);
        }

        public Point CenterPoint
        {
            get => _centerPoint;
            set => SetProperty(ref _centerPoint, value, () => CenterPoint);
        }

        public Point MaxPoint
        {
            get => _maxPoint;
            set => SetProperty(ref _maxPoint, value, () => MaxPoint);
        }

        public Point MinPoint
        {
            get => _minPoint;
            set => SetProperty(ref _minPoint, value, () => MinPoint);
        }

        public Matrix Matrix
        {
            get => _matrix;
            set => SetProperty(ref _matrix, value, () => Matrix);
        }

        /// <summary>
        /// Setting ViewportWidth or ViewportHeight only stores the value. The scroll ranges follow
        /// only when RecalculateViewAndScrollbars runs or ZoomFactor changes.
        /// </summary>
        public double ViewportWidth
        {
            get => _viewportWidth;
            set => SetProperty(ref _viewportWidth, value, () => ViewportWidth);
        }

        public double ViewportHeight
        {
            get => _viewportHeight;
            set => SetProperty(ref _viewportHeight, value, () => ViewportHeight);
        }

        /// <summary>
        /// Unscaled extent times ZoomFactor, in the same pixel units as the viewport sizes it is
        /// compared with.
        /// </summary>
        public double TrackRenderWidth
        {
            get => _trackRenderWidth;
            set => SetProperty(ref _trackRenderWidth, value, () => TrackRenderWidth);
        }

        public double TrackRenderHeight
        {
            get => _trackRenderHeight;
            set => SetProperty(ref _trackRenderHeight, value, () => TrackRenderHeight);
        }

        public int ScrollMinX
        {
            get => _scrollMinX;
            set => SetProperty(ref _scrollMinX, value, () => ScrollMinX);
        }

        public int ScrollMaxX
        {
            get => _scrollMaxX;
            set => SetProperty(ref _scrollMaxX, value, () => ScrollMaxX);
        }

        public int ScrollWidth
        {
            get => _scrollWidth;
            set => SetProperty(ref _scrollWidth, value, () => ScrollWidth);
        }

        /// <summary>
        /// The setter rebuilds the matrix even when the value is unchanged. Nothing here clamps
        /// OffsetX to ScrollMinX..ScrollMaxX, so an offset kept from before a zoom change can lie
        /// outside the new range.
        /// </summary>
        public int OffsetX
        {
            get => _offsetX;
            set
            {
                SetProperty(ref _offsetX, value, () => OffsetX);
                RecalculateMatrixTransform();
            }
        }

        public int ScrollMinY
        {
            get => _scrollMinY;
            set => SetProperty(ref _scrollMinY, value, () => ScrollMinY);
        }

        public int ScrollMaxY
        {
            get => _scrollMaxY;
            set => SetProperty(ref _scrollMaxY, value, () => ScrollMaxY);
        }

        public int ScrollHeight
        {
            get => _scrollHeight;
            set => SetProperty(ref _scrollHeight, value, () => ScrollHeight);
        }

        /// <summary>
        /// Raising OffsetY lowers MatrixOffsetY by OffsetY divided by the zoom, which moves the
        /// drawing up on screen.
        /// </summary>
        public int OffsetY
        {
            get => _offsetY;
            set
            {
                SetProperty(ref _offsetY, value, () => OffsetY);
                RecalculateMatrixTransform();
            }
        }

        public string SurroundingAreaColor
        {
            get => _surroundingAreaColor;
            set => SetProperty(ref _surroundingAreaColor, value, () => SurroundingAreaColor);
        }

        /// <summary>
        /// The level the circuit is zoomed to.
        /// </summary>
        public double ZoomFactor
        {
            // Setting the zoom reruns RecalculateViewAndScrollbars, which rebuilds the bounds, the
            // scroll ranges and the matrix. With a zoom of 0 the offset terms in
            // RecalculateMatrixTransform divide by zero.
            get => _zoomFactor;
            set
            {
                SetProperty(ref _zoomFactor, value, () => ZoomFactor);
                RecalculateViewAndScrollbars();
            }
        }

        #region TrackData
        /// <summary>
        /// No initializer, so this starts as Visible, the Visibility default, as do the other main
        /// layer flags here.
        /// </summary>
        private Visibility _displayVergeData;
        /// <summary>
        /// false maps to Hidden rather than Collapsed, so the layer keeps its layout space while
        /// invisible.
        /// </summary>
        public void SetDisplayVergeData(bool display)
        {
            DisplayVergeData = display ? Visibility.Visible : Visibility.Hidden;
        }
        public Visibility DisplayVergeData
        {
            get => _displayVergeData;
            set => SetProperty(ref _displayVergeData, value, () => DisplayVergeData);
        }

        /// <summary>
        /// Replaced as a whole on each PerformFullCalculation, which raises change notification for
        /// the new collection.
        /// </summary>
        private ObservableCollection<TrackShapeData> _vergeData;
        public ObservableCollection<TrackShapeData> VergeData
        {
            get => _vergeData;
            set => SetProperty(ref _vergeData, value, () => VergeData);
        }

        private Visibility _displayTrackShapeData;
        public void SetDisplayTrackShapeData(bool display)
        {
            DisplayTrackShapeData = display ? Visibility.Visible : Visibility.Hidden;
        }
        public Visibility DisplayTrackShapeData
        {
            get => _displayTrackShapeData;
            set => SetProperty(ref _displayTrackShapeData, value, () => DisplayTrackShapeData);
        }

        private ObservableCollection<TrackShapeData> _trackData;
        public ObservableCollection<TrackShapeData> TrackData
        {
            get => _trackData;
            set => SetProperty(ref _trackData, value, () => TrackData);
        }

        private Visibility _displayPitLaneShapeData;
        public void SetDisplayPitLaneShapeData(bool display)
        {
            DisplayPitLaneShapeData = display ? Visibility.Visible : Visibility.Hidden;
        }
        public Visibility DisplayPitLaneShapeData
        {
            get => _displayPitLaneShapeData;
            set => SetProperty(ref _displayPitLaneShapeData, value, () => DisplayPitLaneShapeData);
        }

        private ObservableCollection<TrackShapeData> _pitLaneShapeData;
        public ObservableCollection<TrackShapeData> PitLaneShapeData
        {
            get => _pitLaneShapeData;
            set => SetProperty(ref _pitLaneShapeData, value, () => PitLaneShapeData);
        }

        private Visibility _displayTrackSideObjectData;
        public void SetDisplayTrackSideObjectData(bool display)
        {
            DisplayTrackSideObjectData = display ? Visibility.Visible : Visibility.Hidden;
        }
        public Visibility DisplayTrackSideObjectData
        {
            get => _displayTrackSideObjectData;
            set => SetProperty(ref _displayTrackSideObjectData, value, () => DisplayTrackSideObjectData);
        }

        private ObservableCollection<TrackShapeData> _trackSideObjectsShapeData;
        public ObservableCollection<TrackShapeData> TrackSideObjectsShapeData
        {
            get => _trackSideObjectsShapeData;
            set => SetProperty(ref _trackSideObjectsShapeData, value, () => TrackSideObjectsShapeData);
        }

        /// <summary>
        /// Pit trackside objects are drawn, but unlike the main trackside objects they do not widen
        /// the bounding box.
        /// </summary>
        private Visibility _displayTrackSidePitObjectData;
        public void SetDisplayTrackSidePitObjectData(bool display)
        {
            DisplayTrackSidePitObjectData = display ? Visibility.Visible : Visibility.Hidden;
        }
        public Visibility DisplayTrackSidePitObjectData
        {
            get => _displayTrackSidePitObjectData;
            set => SetProperty(ref _displayTrackSidePitObjectData, value, () => DisplayTrackSidePitObjectData);
        }

        private ObservableCollection<TrackShapeData> _trackSideObjectsPitShapeData;
        public ObservableCollection<TrackShapeData> TrackSideObjectsPitShapeData
        {
            get => _trackSideObjectsPitShapeData;
            set => SetProperty(ref _trackSideObjectsPitShapeData, value, () => TrackSideObjectsPitShapeData);
        }
        #endregion

        #region GridTrackData
        /// <summary>
        /// Debug overlay toggles follow the same bool-to-Visible/Hidden pattern as the main layers
        /// but start Hidden.
        /// </summary>
        public void SetDisplayDebugCircleCenterIndicatorsData(bool display)
        {
            DisplayDebugCircleCenterIndicatorsData = display ? Visibility.Visible : Visibility.Hidden;
        }
        public Visibility DisplayDebugCircleCenterIndicatorsData
        {
            get => _displayDebugCircleCenterIndicatorsData;
            set => SetProperty(ref _displayDebugCircleCenterIndicatorsData, value, () => DisplayDebugCircleCenterIndicatorsData);
        }

        private ObservableCollection<TrackShapeData> _debugCircleCenterIndicatorsData;
        /// <summary>
        /// Built from the track center sections only; debug shapes never contribute to the bounding
        /// box.
        /// </summary>
        public ObservableCollection<TrackShapeData> DebugCircleCenterIndicators
        {
            get => _debugCircleCenterIndicatorsData;
            set => SetProperty(ref _debugCircleCenterIndicatorsData, value, () => DebugCircleCenterIndicators);
        }

        public void SetDisplayDebugLineBetweenSectionCentersData(bool display)
        {
            DisplayDebugLineBetweenSectionCentersData = display ? Visibility.Visible : Visibility.Hidden;
        }
        public Visibility DisplayDebugLineBetweenSectionCentersData
        {
            get => _displayDebugLineBetweenSectionCentersData;
            set => SetProperty(ref _displayDebugLineBetweenSectionCentersData, value, () => DisplayDebugLineBetweenSectionCentersData);
        }

        private ObservableCollection<TrackShapeData> _debugLineBetweenSectionCentersData;
        public ObservableCollection<TrackShapeData> DebugLineBetweenSectionCenters
        {
            get => _debugLineBetweenSectionCentersData;
            set => SetProperty(ref _debugLineBetweenSectionCentersData, value, () => DebugLineBetweenSectionCenters);
        }

        public void SetDisplayDebugLineAlongTrackCenterData(bool display)
        {
            DisplayDebugLineAlongTrackCenterData = display ? Visibility.Visible : Visibility.Hidden;
        }
        public Visibility DisplayDebugLineAlongTrackCenterData
        {
            get => _displayDebugLineAlongTrackCenterData;
            set => SetProperty(ref _displayDebugLineAlongTrackCenterData, value, () => DisplayDebugLineAlongTrackCenterData);
        }

        private ObservableCollection<TrackShapeData> _debugLineAlongTrackCenterData;
        public ObservableCollection<TrackShapeData> DebugLineAlongTrackCenter
        {
            get => _debugLineAlongTrackCenterData;
            set => SetProperty(ref _debugLineAlongTrackCenterData, value, () => DebugLineAlongTrackCenter);
        }
        #endregion


        /// <summary>
        /// Only toggles a visibility flag; no data in this class is tied to it.
        /// </summary>
        public void SetDisplayDebugViewportDebugging(bool display)
        {
            DisplayDebugViewportDebugging = display ? Visibility.Visible : Visibility.Hidden;
        }
        public Visibility DisplayDebugViewportDebugging
        {
            get => _displayDebugViewportDebugging;
            set => SetProperty(ref _displayDebugViewportDebugging, value, () => DisplayDebugViewportDebugging);
        }



        #region Track Info region
        private TrackShapeData _selectedTrackSection;
        /// <summary>
        /// Stored and announced for binding only; nothing in this class reads it.
        /// </summary>
        public TrackShapeData SelectedTrackSection
        {
            get => _selectedTrackSection;
            set => SetProperty(ref _selectedTrackSection, value, () => SelectedTrackSection);
        }
        #endregion
    }
}
