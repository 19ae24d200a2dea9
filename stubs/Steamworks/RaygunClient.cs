// Stand-in for the Raygun4Unity client: a crash report is written to a file under
// SteamAPI.DataFolder, and nothing is sent.
using System;
using System.IO;
using System.Text.Json;
using Steamworks;

namespace Mindscape.Raygun4Unity
{
    /// <summary>
    /// Keeps each message sent as one JSON line of RaygunReports.json.
    /// </summary>
    public class RaygunClient
    {
        /// <summary>
        /// Stand-in only: the file the reports go to.
        /// </summary>
        public static string ReportFile => Path.Combine(SteamAPI.DataFolder, "RaygunReports.json");

        /// <summary>
        /// Takes the project's own RaygunMessage, which this assembly cannot name.
        /// </summary>
        public void Send(object raygunMessage)
        {
            Directory.CreateDirectory(SteamAPI.DataFolder);
            File.AppendAllText(ReportFile, JsonSerializer.Serialize(raygunMessage, raygunMessage.GetType()) + Environment.NewLine);
        }
    }
}
