// Stand-in for the second game's track-data library: it reads a track in its own plain XML
// layout, not in the game's binary file format.
using System.IO;
using System.Xml.Serialization;
using Arg2Data.Entities;

namespace Arg2Data
{
    public class TrackReader
    {
        /// <summary>
        /// Throws when the file is not a track in this stand-in's layout.
        /// </summary>
        public Track Read(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (Track)new XmlSerializer(typeof(Track)).Deserialize(stream);
            }
        }
    }
}
