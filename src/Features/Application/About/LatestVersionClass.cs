/*
 * Data contract for the version JSON, mapping its "latest-version" key to LatestVersion.
 */
using System.Runtime.Serialization;

namespace ArgTrack.Features.Application.About
{
    [DataContract]
    public class LatestVersionClass
    {
        [DataMember(Name = "latest-version")]
        public string LatestVersion { get; set; }
    }
}
