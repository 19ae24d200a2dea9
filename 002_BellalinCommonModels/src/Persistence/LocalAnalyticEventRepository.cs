/*
 * Keeps analytic events in an Events.xml file under the given base directory, written and read
 * with DataContractSerializer. SaveReports replaces the file, LoadReports reads it back, and Clear
 * removes it. ToBytes writes the same XML to memory. Url exposes a fixed endpoint constant.
 */
namespace Bellalin.Common.Models.Persistence
{
    using System.IO;
    using System.Runtime.Serialization;
    using Bellalin.Common.Models.Reports;

    public sealed class LocalAnalyticEventRepository
    {
        private const string EventUrl = "http://telemetry.example/api/analyticevents";
        private string eventsFile;

        public LocalAnalyticEventRepository(string baseDirectory)
        {
            this.eventsFile = Path.Combine(baseDirectory, "Events.xml");
        }

        public string Url
        {
            get
            {
                return EventUrl;
            }
        }

        public void SaveReports(AnalyticEvents events)
        {
            // File.OpenWrite does not truncate an existing file, so without this delete a shorter
            // write would leave old bytes after the new XML.
            if (File.Exists(this.eventsFile))
            {
                File.Delete(this.eventsFile);
            }

            using (var fileStream = File.OpenWrite(this.eventsFile))
            {
                var serializer = new DataContractSerializer(typeof(AnalyticEvents));
                serializer.WriteObject(fileStream, events);
            }
        }

        public byte[] ToBytes(AnalyticEvents events)
        {
            var stream = new MemoryStream();
            var serializer = new DataContractSerializer(typeof(AnalyticEvents));
            serializer.WriteObject(stream, events);
            stream.Position = 0;
            return stream.ToArray();
        }

        public void Clear()
        {
            if (File.Exists(this.eventsFile))
            {
                File.Delete(this.eventsFile);
            }
        }

        /// <summary>
        /// Returns a new empty collection when the file is missing.
        /// </summary>
        public AnalyticEvents LoadReports()
        {
            AnalyticEvents analyticsReports;
            try
            {
                if (File.Exists(this.eventsFile))
                {
                    using (var fileStream = File.OpenRead(this.eventsFile))
                    {
                        var serializer = new DataContractSerializer(typeof(AnalyticEvents));
                        analyticsReports = (AnalyticEvents)serializer.ReadObject(fileStream);
                    }
                }
                else
                {
                    analyticsReports = new AnalyticEvents();
                }
            }
            catch (System.Exception)
            {
                analyticsReports = new AnalyticEvents();
            }

            return analyticsReports;
        }
    }
}
