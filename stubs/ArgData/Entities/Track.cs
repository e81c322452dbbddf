// Stand-in for the first game's track-data library: the entities the program reads and writes.
// Field types and layout are this stand-in's own, not the game's.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ArgData.Entities
{
    // Each library's track has its own root name, so each reader refuses the other's file.
    [XmlRoot("ArgDataTrack")]
    public class Track
    {
        public TrackDataHeader TrackDataHeader { get; set; } = new TrackDataHeader();
        public TrackSettings TrackSettings { get; set; } = new TrackSettings();
        public List<TrackSection> TrackSections { get; set; } = new List<TrackSection>();
        public List<TrackSection> PitLaneSections { get; set; } = new List<TrackSection>();
        public short ComputerCarLineDisplacement { get; set; }
        public List<TrackBestLineSegment> BestLineSegments { get; set; } = new List<TrackBestLineSegment>();
        public List<TrackObjectSettings> ObjectSettings { get; set; } = new List<TrackObjectSettings>();
        public List<TrackObjectShape> ObjectShapes { get; set; } = new List<TrackObjectShape>();
        public List<TrackCameraCommand> CameraCommands { get; set; } = new List<TrackCameraCommand>();
        public Setup ComputerCarSetup { get; set; } = new Setup();
        public byte[] ComputerCarBehavior { get; set; } = new byte[0];
        public byte[] CarSettings { get; set; } = new byte[0];
        public byte[] Horizon { get; set; } = new byte[0];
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
    }

    public class TrackSettings
    {
        public SurroundingArea SurroundingArea { get; set; }
        public TrackSide PoleSide { get; set; }
        public TrackSide PitsSide { get; set; }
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

        /// <summary>
        /// Sizes the argument array for the code: 133 (0x85) carries three arguments, and every
        /// other code gets two, a count this stand-in chose and not the game's.
        /// </summary>
        public static TrackSectionCommand Create(byte command)
        {
            return new TrackSectionCommand { Command = command, Arguments = new short[command == 0x85 ? 3 : 2] };
        }
    }

    public class TrackBestLineSegment
    {
        public TrackBestLineSegmentType SegmentType { get; set; }
        public byte Length { get; set; }
        public short Correction { get; set; }
        public short Radius { get; set; }
        public short HighRadius { get; set; }
        public short LowRadius { get; set; }
        public short Displacement { get; set; }
    }

    public class TrackObjectSettings
    {
        public short Offset { get; set; }
        public byte Id { get; set; }
        public short Id2 { get; set; }
        public byte DetailLevel { get; set; }
        public short Unknown { get; set; }
        public short Unknown2 { get; set; }
        public short DistanceFromTrack { get; set; }
        public short AngleX { get; set; }
        public short AngleY { get; set; }
        public short Height { get; set; }
    }

    public class TrackObjectShape
    {
        public short Id { get; set; }
        public int Signature { get; set; }
        public byte[] Data { get; set; } = new byte[0];
    }

    public class TrackCameraCommand
    {
        public byte Type { get; set; }
        public short Value { get; set; }
    }

    public class Setup
    {
        public byte FrontWing { get; set; }
        public byte RearWing { get; set; }
        public byte BrakeBalance { get; set; }
        public byte GearRatio1 { get; set; }
        public byte GearRatio2 { get; set; }
        public byte GearRatio3 { get; set; }
        public byte GearRatio4 { get; set; }
        public byte GearRatio5 { get; set; }
        public byte GearRatio6 { get; set; }
        public byte TyreCompound { get; set; }
    }

    public enum TrackSide { Left, Right }

    public enum KerbHeight { Low, High }

    public enum KerbType { DualColor, TripleColor }

    public enum SurroundingArea { GrassArea, PavedArea }

    /// <summary>
    /// As the program reads them: 0 is the centre segment, 1 a normal (short) segment and 2 a long
    /// segment, whose radius is split over a high and a low part.
    /// </summary>
    public enum TrackBestLineSegmentType { Center, Normal, Long }
}
