/*
 * Checks a track view model for required section commands and returns readable results. Validate
 * flattens the commands of all track sections and all pit-lane sections into two lists. For each
 * listed command byte it counts matches in its list and records a message when the count is not
 * exactly one. Results follow the order of the checks, and a lone success message is added when
 * none fail, so the returned list is never empty.
 */
using System.Collections.Generic;
using System.Linq;
using ArgTrack.Features.Main;
using ArgTrack.Features.TrackEditing.TrackSection;

namespace ArgTrack.Features.TrackValidation
{
    public class TrackValidator
    {
        public List<TrackValidationResult> Validate(TrackViewModel track)
        {
            var results = new List<TrackValidationResult>();

            // Because the lists are flattened, each count is taken over the whole track, not per
            // section.
            var trackSectionCommands = track.TrackSections.SelectMany(t => t.Commands).ToList();
            var pitLaneSectionCommands = track.PitLaneSections.SelectMany(p => p.Commands).ToList();

            // Each byte is looked for only in the list its check names: these in the main track
            // list, the group below in the pit-lane list.
            CheckForExactlyOneCommandInTrackSections(134, trackSectionCommands, results);
            CheckForExactlyOneCommandInTrackSections(135, trackSectionCommands, results);

            CheckForExactlyOneCommandInPitLaneSections(150, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(151, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(155, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(156, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(157, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(158, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(159, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(160, pitLaneSectionCommands, results);


            CheckForExactlyOneCommandInTrackSections(161, trackSectionCommands, results);
            CheckForExactlyOneCommandInTrackSections(162, trackSectionCommands, results);
            CheckForExactlyOneCommandInTrackSections(163, trackSectionCommands, results);
            CheckForExactlyOneCommandInTrackSections(164, trackSectionCommands, results);
            CheckForExactlyOneCommandInTrackSections(168, trackSectionCommands, results);

            // The success message is itself a result, so an empty list never signals success.
            if (results.Count == 0)
            {
                results.Add(new TrackValidationResult
                    {
                        Message = "No validation errors found!"
                    });
            }
            return results;
        }

        private void CheckForExactlyOneCommandInTrackSections(byte command, List<TrackSectionCommandViewModel> allCommands, List<TrackValidationResult> results)
        {
            // A missing command (count 0) and a duplicate (count 2 or more) both fail this test.
            if (allCommands.Count(c => c.Command == command) != 1)
            {
                results.Add(new TrackValidationResult
                {
                    Message = BuildMustHaveExactlyOneMessage(command)
                });
            }
        }

        private void CheckForExactlyOneCommandInPitLaneSections(byte command, List<TrackSectionCommandViewModel> allCommands, List<TrackValidationResult> results)
        {
            if (allCommands.Count(c => c.Command == command) != 1)
            {
                results.Add(new TrackValidationResult
                {
                    Message = BuildMustHaveExactlyOneMessagePL(command)
                });
            }
        }

        private string BuildMustHaveExactlyOneMessage(byte command)
        {
            var description = TrackSectionCommandDescriptions.GetCommandDescription(command);
            // X2 prints the byte as two upper-case hex digits, so command 134 appears as 0x86 and
            // 168 as 0xA8.
            return $"Track sections must have a section with exactly one (1) 0x{command:X2}: {description}";
        }

        private string BuildMustHaveExactlyOneMessagePL(byte command)
        {
            var description = TrackSectionCommandDescriptions.GetCommandDescription(command);
            // Matches the track-section message except for the prefix naming pit lane sections.
            return $"Pit lane sections must have a section with exactly one (1) 0x{command:X2}: {description}";
        }
        
    }
}
