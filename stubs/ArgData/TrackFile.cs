// Stand-in for the first game's track-data library: it reads and writes the whole track in its
// own plain XML layout, not in the game's binary file format.
using System.IO;
using System.Xml.Serialization;
using ArgData.Entities;

namespace ArgData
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

    public class TrackWriter
    {
        public void Write(Track track, string path)
        {
            using (var stream = File.Create(path))
            {
                new XmlSerializer(typeof(Track)).Serialize(stream, track);
            }
        }
    }
}
