/*
 * Checks a track for required commands and returns the list of messages found. It flattens the
 * commands of all track sections into one list and those of all pit-lane sections into another,
 * then checks a fixed series of command bytes against the matching list. Each command byte that
 * does not occur exactly once adds a message that pairs the byte with its description. Messages
 * follow the order of the checks, and a single success message stands in when nothing fails.
 */
using System.Collections.Generic;
using System.Linq;
using ArgTrack.Features.Main;
using CommandDescriptions = ArgTrack.Features.TrackEditing.TrackSection.TrackSectionCommandDescriptions;
using TrackCommandViewModel = ArgTrack.Features.TrackEditing.TrackSection.TrackSectionCommandViewModel;

namespace ArgTrack.Commands.Tracks
{
    public class TrackValidator
    {
        public List<TrackValidationResult> Validate(TrackViewModel track)
        {
            var results = new List<TrackValidationResult>();

            // ToList builds each flattened list once, so the many checks below count over it
            // without walking the sections again.
            var trackSectionCommands =
                track.TrackSections.SelectMany(t => t.Commands).ToList();
            var pitLaneSectionCommands =
                track.PitLaneSections.SelectMany(p => p.Commands).ToList();
            
            // Track sections must have exactly one of each of these commands
            CheckForExactlyOneCommandInTrackSections(0x86, trackSectionCommands, results);
            CheckForExactlyOneCommandInTrackSections(0x87, trackSectionCommands, results);

            // Pit lane sections must have exactly one of each of these commands
            CheckForExactlyOneCommandInPitLaneSections(0x96, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(0x97, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(0x9B, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(0x9C, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(0x9D, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(0x9E, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(0x9F, pitLaneSectionCommands, results);
            CheckForExactlyOneCommandInPitLaneSections(0xA0, pitLaneSectionCommands, results);

            // Track sections must have exactly one of each of these commands
            CheckForExactlyOneCommandInTrackSections(0xA1, trackSectionCommands, results);
            CheckForExactlyOneCommandInTrackSections(0xA2, trackSectionCommands, results);
            CheckForExactlyOneCommandInTrackSections(0xA3, trackSectionCommands, results);
            CheckForExactlyOneCommandInTrackSections(0xA4, trackSectionCommands, results);
            CheckForExactlyOneCommandInTrackSections(0xA8, trackSectionCommands, results);

            // The list returned is therefore never empty. A caller cannot tell success from
            // failure by the count alone; it must read the message.
            if (results.Count == 0)
                results.Add(new TrackValidationResult { Message = "No validation errors found!"});

            return results;
        }

        private void CheckForExactlyOneCommandInTrackSections(byte command, List<TrackCommandViewModel> allCommands, List<TrackValidationResult> results)
        {
            // Zero occurrences fail as well as duplicates. For example, if 0x86 appears in two
            // track sections the count is 2 and one message is added, and if it appears in none
            // the count is 0 and the same message is added.
            if (allCommands.Count(c => c.Command == command) != 1)
                results.Add(new TrackValidationResult { Message = BuildMustHaveExactlyOneMessage(command)});
        }
        
        /// <summary>
        /// Same test as the track-section check; only the message builder differs, so the text
        /// names pit lane sections.
        /// </summary>
        private void CheckForExactlyOneCommandInPitLaneSections(byte command, List<TrackCommandViewModel> allCommands, List<TrackValidationResult> results)
        {
            if (allCommands.Count(c => c.Command == command) != 1)
                results.Add(new TrackValidationResult { Message = BuildMustHaveExactlyOneMessagePL(command)});
        }

        private string BuildMustHaveExactlyOneMessage(byte command)
        {
            var descr = CommandDescriptions.GetCommandDescription(command);
            // The X2 format writes the byte as two uppercase hex digits, so a byte of 10 prints as
            // "0x0A".
            return string.Format("Track sections must have a section with exactly one (1) 0x{0:X2}: {1}", command,
                                 descr);
        }
        
        private string BuildMustHaveExactlyOneMessagePL(byte command)
        {
            var descr = CommandDescriptions.GetCommandDescription(command);
            return string.Format("Pit lane sections must have a section with exactly one (1) 0x{0:X2}: {1}", command,
                                 descr);
        }
    }

    public class TrackValidationResult
    {
        public string Message { get; set; }
    }
}
