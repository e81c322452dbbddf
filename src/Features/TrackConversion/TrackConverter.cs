/*
 * Converts a GP2 track into the F1GP track format by reusing a loaded F1GP track as a template.
 * Unsupported command codes are first stripped from the GP2 sections. Header values, pole and pit
 * sides, the lap count and every section with its commands are then copied over the template. The
 * template is written to the output path. The template's other data is left as it was and written
 * out unchanged.
 */
using System.Collections.Generic;
using ArgData.Entities;
using Arg2Data.Entities;
using TrackSection = ArgData.Entities.TrackSection;
using TrackSectionCommand = ArgData.Entities.TrackSectionCommand;
using Track = ArgData.Entities.Track;

namespace ArgTrack.Features.TrackConversion
{
    public static class TrackConverter
    {
        /// <summary>
        /// Mutates both arguments: gp2Track loses its filtered commands, and templateSourceTrack
        /// has its header, settings and section lists replaced.
        /// </summary>
        public static void ConvertGP2ToF1GP(Arg2Data.Entities.Track gp2Track, ArgData.Entities.Track templateSourceTrack, string outputPath)
        {
            // Must run before the mapping loops, because MapTrackSection copies every command
            // still present in a section.
            RemoveUnsupportedTrackCommands(gp2Track.TrackSections);
            RemoveUnsupportedTrackCommands(gp2Track.PitLaneSections);

            // Transfer the track data header
            templateSourceTrack.TrackDataHeader.FirstSectionAngle = gp2Track.TrackDataHeader.FirstSectionAngle;
            templateSourceTrack.TrackDataHeader.FirstSectionHeight = gp2Track.TrackDataHeader.FirstSectionHeight;
            templateSourceTrack.TrackDataHeader.TrackCenterX = gp2Track.TrackDataHeader.TrackCenterX;
            templateSourceTrack.TrackDataHeader.TrackCenterY = gp2Track.TrackDataHeader.TrackCenterY;
            templateSourceTrack.TrackDataHeader.TrackCenterZ = gp2Track.TrackDataHeader.TrackCenterZ;

            // Only the starting widths come from the header; per-section verge widths are copied
            // in MapTrackSection.
            templateSourceTrack.TrackDataHeader.StartWidth = gp2Track.TrackDataHeader.StartWidth;
            templateSourceTrack.TrackDataHeader.LeftVergeStartWidth = gp2Track.TrackDataHeader.LeftVergeStartWidth;
            templateSourceTrack.TrackDataHeader.RightVergeStartWidth = gp2Track.TrackDataHeader.RightVergeStartWidth;

            // Transfer track settings
            templateSourceTrack.TrackSettings.PoleSide = ConvertGp2TrackSide(gp2Track.TrackDataHeader.PoleSide);
            templateSourceTrack.TrackSettings.PitsSide = ConvertGp2TrackSide(gp2Track.TrackDataHeader.PitsSide);
            templateSourceTrack.TrackSettings.LapCount = gp2Track.TrackSettings.LapCount;

            // Transfer the sections
            templateSourceTrack.TrackSections.Clear();
            // Sections are mapped in source order, so the converted lap keeps the GP2 sequence
            // exactly; the pit lane is handled the same way below.
            foreach (var originalSection in gp2Track.TrackSections)
            {
                var newSection = MapTrackSection(originalSection);
                templateSourceTrack.TrackSections.Add(newSection);
            }

            // Transfer the pit lane sections
            templateSourceTrack.PitLaneSections.Clear();
            foreach (var originalSection in gp2Track.PitLaneSections)
            {
                var newSection = MapTrackSection(originalSection);
                templateSourceTrack.PitLaneSections.Add(newSection);
            }

            // Save the converted track
            var trackWriter = new ArgData.TrackWriter();
            // The writer receives the modified template object, so any template data not
            // overwritten above is written out unchanged.
            trackWriter.Write(templateSourceTrack, outputPath);
        }

        private static ArgData.Entities.KerbType ConvertGp2KerbType(Arg2Data.Entities.KerbType kerbTypeGp2)
        {
            // Two-way mapping: any GP2 kerb type other than DualColor becomes TripleColor.
            return kerbTypeGp2 == Arg2Data.Entities.KerbType.DualColor ? ArgData.Entities.KerbType.DualColor : ArgData.Entities.KerbType.TripleColor;
        }

        private static ArgData.Entities.TrackSide ConvertGp2TrackSide(Arg2Data.Entities.TrackSide trackSideGp2)
        {
            // Any GP2 side other than Left maps to Right.
            return trackSideGp2 == Arg2Data.Entities.TrackSide.Left ? ArgData.Entities.TrackSide.Left : ArgData.Entities.TrackSide.Right;
        }

        private static void RemoveUnsupportedTrackCommands(IEnumerable<Arg2Data.Entities.TrackSection> originalSections)
        {
            foreach (var section in originalSections)
            {
                // Removes every command whose code is above 0xAC; for example 0xAD is dropped
                // while 0xAC is kept.
                section.Commands.RemoveAll(c => c.Command > 0xAC);
                // Code 0x80 is removed separately, as it lies inside the kept range.
                section.Commands.RemoveAll(c => c.Command == 0x80);
            }
        }

        private static TrackSection MapTrackSection(Arg2Data.Entities.TrackSection section)
        {
            var trackSection = new TrackSection()
            {
                Length = section.Length,
                Curvature = section.Curvature,
                Height = section.Height,
                LeftVergeWidth = section.LeftVergeWidth,
                RightVergeWidth = section.RightVergeWidth,
                KerbHeight = MapKerbHeight(section.KerbHeight),
                PitLaneEntrance = section.PitLaneEntrance,
                PitLaneExit = section.PitLaneExit,
                BridgedLeftFence = section.BridgedLeftFence,
                BridgedRightFence = section.BridgedRightFence,
                HasLeftKerb = section.HasLeftKerb,
                HasRightKerb = section.HasRightKerb,
                RemoveLeftWall = section.RemoveLeftWall,
                RemoveRightWall = section.RemoveRightWall,
                RoadSignArrow = section.RoadSignArrow,
                RoadSignArrow100 = section.RoadSignArrow100,
                RoadSigns = section.RoadSigns,
                Unknown1 = section.Unknown1,
                Unknown2 = section.Unknown2,
                Unknown3 = section.Unknown3,
                Unknown4 = section.Unknown4
            };

            // Commands keep their original order within the section.
            foreach (var originalCommand in section.Commands)
            {
                var command = MapCommand(originalCommand);
                trackSection.Commands.Add(command);
            }

            return trackSection;
        }

        private static ArgData.Entities.KerbHeight MapKerbHeight(Arg2Data.Entities.KerbHeight source)
        {
            // Only High is kept as High; every other GP2 kerb height becomes Low.
            return source == Arg2Data.Entities.KerbHeight.High ? ArgData.Entities.KerbHeight.High : ArgData.Entities.KerbHeight.Low;
        }

        private static ArgData.Entities.TrackSectionCommand MapCommand(Arg2Data.Entities.TrackSectionCommand command)
        {
            // Create builds the F1GP command for the code, and the loop then copies arguments by
            // index. The copy requires the created command to have at least as many arguments as
            // the GP2 command; otherwise indexing throws. If it has more, the extra arguments keep
            // the values Create gave them.
            var result = ArgData.Entities.TrackSectionCommand.Create(command.Command);
            for (int i = 0; i < command.Arguments.Length; i++)
            {
                result.Arguments[i] = command.Arguments[i];
            }
            return result;
        }
    }
}
