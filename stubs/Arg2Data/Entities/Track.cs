// Stand-in for the second game's track-data library: the entities the program reads. Field types
// and layout are this stand-in's own, not the game's.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Arg2Data.Entities
{
    // Each library's track has its own root name, so each reader refuses the other's file.
    [XmlRoot("Arg2DataTrack")]
    public class Track
    {
        public TrackDataHeader TrackDataHeader { get; set; } = new TrackDataHeader();
        public TrackSettings TrackSettings { get; set; } = new TrackSettings();
        public List<TrackSection> TrackSections { get; set; } = new List<TrackSection>();
        public List<TrackSection> PitLaneSections { get; set; } = new List<TrackSection>();
    }

    public class TrackDataHeader
    {
        public short FirstSectionAngle { get; set; }
        public short FirstSectionHeight { get; set; }
        public short TrackCenterX { get; set; }
        public short TrackCenterY { get; set; }
        public short TrackCenterZ { get; set; }
        public short StartWidth { get; set; }
        public byte LeftVergeStartWidth { get; set; }
        public byte RightVergeStartWidth { get; set; }
        public TrackSide PoleSide { get; set; }
        public TrackSide PitsSide { get; set; }
    }

    public class TrackSettings
    {
        public byte LapCount { get; set; }
    }

    public class TrackSection
    {
        public byte Length { get; set; }
        public short Curvature { get; set; }
        public short Height { get; set; }
        public byte LeftVergeWidth { get; set; }
        public byte RightVergeWidth { get; set; }
        public KerbHeight KerbHeight { get; set; }
        public bool PitLaneEntrance { get; set; }
        public bool PitLaneExit { get; set; }
        public bool BridgedLeftFence { get; set; }
        public bool BridgedRightFence { get; set; }
        public bool HasLeftKerb { get; set; }
        public bool HasRightKerb { get; set; }
        public bool RemoveLeftWall { get; set; }
        public bool RemoveRightWall { get; set; }
        public bool RoadSignArrow { get; set; }
        public bool RoadSignArrow100 { get; set; }
        public bool RoadSigns { get; set; }
        public bool Unknown1 { get; set; }
        public bool Unknown2 { get; set; }
        public bool Unknown3 { get; set; }
        public bool Unknown4 { get; set; }
        public List<TrackSectionCommand> Commands { get; set; } = new List<TrackSectionCommand>();
    }

    public class TrackSectionCommand
    {
        public byte Command { get; set; }
        public short[] Arguments { get; set; } = new short[0];
    }

    public enum TrackSide { Left, Right }

    /// <summary>
    /// Holds more than two heights; the converter keeps only High and turns every other into Low.
    /// </summary>
    public enum KerbHeight { Low, Medium, High }

    public enum KerbType { DualColor, TripleColor }
}
