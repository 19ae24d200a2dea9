/*
 * Keeps crash reports as XML files in a base directory, written and read with
 * DataContractSerializer, with ToBytes giving the same XML in memory. By default one file,
 * CrashReport.xml, is replaced on each save. The static UseExpoOverrides switch makes SaveReports
 * write a separately named file per save instead. Unlike the analytics store, LoadReports does not
 * catch read errors.
 */
namespace Bellalin.Common.Models.Persistence
{
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using Bellalin.Common.Models.Reports;

    public class LocalCrashRepository : ICrashRepository
    {
        private const string CrashUrl = "http://telemetry.example/api/crashreport";
        private string baseDirectory;

        public LocalCrashRepository(string baseDirectory)
        {
            this.baseDirectory = baseDirectory;
        }

        /// <summary>
        /// Static, so it changes file naming for every instance at once.
        /// </summary>
        public static bool UseExpoOverrides { get; set; }

        public string Url
        {
            get
            {
                return CrashUrl;
            }
        }

        private string CrashReportFile
        {
            get
            {
                if (UseExpoOverrides)
                {
                    // Returns a format template; SaveReports fills the {0} placeholder with a
                    // timestamp.
                    return Path.Combine(this.baseDirectory, "CrashReport-{0}.xml");
                }

                return Path.Combine(this.baseDirectory, "CrashReport.xml");
            }
        }

        public void SaveReports(CrashReports crashes)
        {
            string file;
            if (UseExpoOverrides)
            {
                // "hh" is a 12-hour clock, and there are no seconds fractions, so saves in the
                // same second get one name and the later replaces the earlier.
                file = string.Format(this.CrashReportFile, DateTime.Now.ToString("MM-dd-hh-mm-ss"));
            }
            else
            {
                file = this.CrashReportFile;
            }

            // Deleted first because File.OpenWrite keeps an existing file's length, which would
            // leave trailing bytes after a shorter write.
            if (File.Exists(file))
            {
                File.Delete(file);
            }

            using (var fileStream = File.OpenWrite(file))
            {
                var serializer = new DataContractSerializer(typeof(CrashReports));
                serializer.WriteObject(fileStream, crashes);
            }
        }

        public byte[] ToBytes(CrashReports crashes)
        {
            var stream = new MemoryStream();
            var serializer = new DataContractSerializer(typeof(CrashReports));
            serializer.WriteObject(stream, crashes);
            stream.Position = 0;
            return stream.ToArray();
        }

        public void Clear()
        {
            if (File.Exists(this.CrashReportFile))
            {
                File.Delete(this.CrashReportFile);
            }
        }

        public CrashReports LoadReports()
        {
            CrashReports crashesReports;
            // A corrupt file makes ReadObject throw to the caller; only a missing file gives an
            // empty collection.
            if (File.Exists(this.CrashReportFile))
            {
                using (var fileStream = File.OpenRead(this.CrashReportFile))
                {
                    var serializer = new DataContractSerializer(typeof(CrashReports));
                    crashesReports = (CrashReports)serializer.ReadObject(fileStream);
                }
            }
            else
            {
                crashesReports = new CrashReports();
            }

            return crashesReports;
        }
    }
}
