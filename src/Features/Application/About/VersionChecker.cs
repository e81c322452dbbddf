/*
 * Reads the published latest version from a JSON file over HTTP and compares dotted version
 * strings. GetLatestVersion returns the version text, or an empty string when the download or the
 * parsing throws. Compare reports whether the latest version is greater than the current one.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Json;

namespace ArgTrack.Features.Application.About
{
    public class VersionChecker
    {
        public string GetLatestVersion()
        {
            using (WebClient wb = new WebClient())
            {
                try
                {
                    var data = wb.DownloadData("https://www.racetools.example/downloads/argtrack/latest-version.json");
                    var result = Encoding.UTF8.GetString(data);

                    using (var ms = new MemoryStream(Encoding.Unicode.GetBytes(result)))
                    {
                        var ser = new DataContractJsonSerializer(typeof(LatestVersionClass));
                        var obj = (LatestVersionClass) ser.ReadObject(ms);
                        return obj.LatestVersion;
                    }
                }
                catch (Exception)
                {

                }
            }

            return string.Empty;
        }

        public bool Compare(string thisVersion, string latestVersion)
        {
            var thisVersionArray = thisVersion.Split('.');
            var thisN = Convert.ToInt64(VersionNumber(thisVersionArray));
            var latestVersionArray = latestVersion.Split('.');
            var latestN = Convert.ToInt64(VersionNumber(latestVersionArray));

            return latestN > thisN;
        }

        private string VersionNumber(string[] v)
        {
            return v[0] + v[1].PadLeft(5, '0') + v[2].PadLeft(5, '0') + v[3].PadLeft(5, '0');
        }
    }
}
