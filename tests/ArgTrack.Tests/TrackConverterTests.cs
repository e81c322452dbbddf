/*
 * Builds a second-game track and a first-game template in memory, runs TrackConverter into a
 * temporary file, and reads the file back with the first-game reader. The checks then cover header
 * values, settings, section fields and flags, kerb heights, and which section commands survive
 * with which arguments. They also cover data that only the template holds.
 */
using System.IO;
using System.Linq;
using ArgTrack.Features.TrackConversion;
using Xunit;
using F1 = ArgData.Entities;
using Gp2 = Arg2Data.Entities;

namespace ArgTrack.Tests
{
    public class TrackConverterTests
    {
        [Fact]
        public void ConvertedTrackIsWrittenWithTheSourcesDataOnTheTemplate()
        {
            var source = new Gp2.Track();
            source.TrackDataHeader = new Gp2.TrackDataHeader
            {
                FirstSectionAngle = -1200, FirstSectionHeight = 7, TrackCenterX = 100, TrackCenterY = -200,
                TrackCenterZ = 3, StartWidth = 1400, LeftVergeStartWidth = 9, RightVergeStartWidth = 11,
                PoleSide = Gp2.TrackSide.Left, PitsSide = Gp2.TrackSide.Right
            };
            source.TrackSettings.LapCount = 57;
            var first = new Gp2.TrackSection
            {
                Length = 12, Curvature = -300, Height = 5, LeftVergeWidth = 2, RightVergeWidth = 4,
                KerbHeight = Gp2.KerbHeight.High, PitLaneEntrance = true, HasLeftKerb = true, RoadSigns = true, Unknown3 = true
            };
            // Four commands in a set order, so the two expected survivors also show that the kept
            // commands stay in order, with 0x85 before 0xAC.
            first.Commands.Add(new Gp2.TrackSectionCommand { Command = 0x85, Arguments = new short[] { 1, 20, 1600 } });
            first.Commands.Add(new Gp2.TrackSectionCommand { Command = 0xAD, Arguments = new short[] { 1 } });
            first.Commands.Add(new Gp2.TrackSectionCommand { Command = 0x80, Arguments = new short[] { 1 } });
            first.Commands.Add(new Gp2.TrackSectionCommand { Command = 0xAC, Arguments = new short[] { 4, 5 } });
            // Medium has no counterpart in the first game's kerb enum, and the checks below expect
            // this section to come out Low.
            var second = new Gp2.TrackSection { Length = 30, KerbHeight = Gp2.KerbHeight.Medium, RemoveRightWall = true };
            source.TrackSections.Add(first);
            source.TrackSections.Add(second);
            // 0x96 is given one argument, yet the result is expected to hold two: the 6 followed
            // by a zero.
            var pitLane = new Gp2.TrackSection { Length = 8, Curvature = 40, PitLaneExit = true };
            pitLane.Commands.Add(new Gp2.TrackSectionCommand { Command = 0x96, Arguments = new short[] { 6 } });
            source.PitLaneSections.Add(pitLane);

            var template = new F1.Track();
            // Template sections of lengths 99 and 98 must be gone. The checks expect lengths 12
            // and 30 and a single pit-lane section, so the source's sections replace the
            // template's rather than join them.
            template.TrackSections.Add(new F1.TrackSection { Length = 99 });
            template.PitLaneSections.Add(new F1.TrackSection { Length = 98 });
            template.TrackSettings.SurroundingArea = F1.SurroundingArea.PavedArea;
            template.ObjectSettings.Add(new F1.TrackObjectSettings { Offset = 16, Id = 5 });

            // The file is deleted before any assertion runs, so a failing check does not leave it
            // behind.
            string path = Path.GetTempFileName();
            TrackConverter.ConvertGP2ToF1GP(source, template, path);
            var result = new ArgData.TrackReader().Read(path);
            File.Delete(path);

            var header = result.TrackDataHeader;
            // Assert.Equal on object arrays compares each boxed element with Equals, so the
            // expected values are cast to short and byte. A boxed int -1200 would not equal a
            // boxed short -1200.
            Assert.Equal(new object[] { (short)-1200, (short)7, (short)100, (short)-200, (short)3, (short)1400, (byte)9, (byte)11 },
                new object[] { header.FirstSectionAngle, header.FirstSectionHeight, header.TrackCenterX, header.TrackCenterY,
                    header.TrackCenterZ, header.StartWidth, header.LeftVergeStartWidth, header.RightVergeStartWidth });
            Assert.Equal(57, result.TrackSettings.LapCount);
            Assert.Equal(F1.TrackSide.Left, result.TrackSettings.PoleSide);
            Assert.Equal(F1.TrackSide.Right, result.TrackSettings.PitsSide);

            // What the source does not hold keeps the template's value.
            Assert.Equal(F1.SurroundingArea.PavedArea, result.TrackSettings.SurroundingArea);
            // Assert.Single fails unless there is exactly one entry, so the template's object
            // setting must be neither lost nor duplicated.
            Assert.Equal(5, Assert.Single(result.ObjectSettings).Id);

            Assert.Equal(new byte[] { 12, 30 }, result.TrackSections.Select(s => s.Length));
            var converted = result.TrackSections[0];
            Assert.Equal((-300, 5, 2, 4), (converted.Curvature, converted.Height, converted.LeftVergeWidth, converted.RightVergeWidth));
            Assert.True(converted.PitLaneEntrance && converted.HasLeftKerb && converted.RoadSigns && converted.Unknown3);
            // Assert.False on the OR means each of the three flags must be false.
            Assert.False(converted.PitLaneExit || converted.HasRightKerb || converted.Unknown1);
            Assert.Equal(F1.KerbHeight.High, converted.KerbHeight);
            Assert.Equal(F1.KerbHeight.Low, result.TrackSections[1].KerbHeight);
            Assert.True(result.TrackSections[1].RemoveRightWall);

            // Codes above 0xAC and 0x80 are dropped; the others keep their arguments.
            Assert.Equal(new byte[] { 0x85, 0xAC }, converted.Commands.Select(c => c.Command));
            Assert.Equal(new short[] { 1, 20, 1600 }, converted.Commands[0].Arguments);
            Assert.Equal(new short[] { 4, 5 }, converted.Commands[1].Arguments);

            var convertedPitLane = Assert.Single(result.PitLaneSections);
            Assert.Equal((8, 40, true), (convertedPitLane.Length, convertedPitLane.Curvature, convertedPitLane.PitLaneExit));
            Assert.Equal(new short[] { 6, 0 }, Assert.Single(convertedPitLane.Commands).Arguments);
        }
    }
}
