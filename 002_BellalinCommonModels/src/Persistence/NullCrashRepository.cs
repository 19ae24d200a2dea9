/*
 * Crash repository that does nothing: saves and clears are ignored, Url is empty, ToBytes returns
 * an empty array and LoadReports returns a new empty collection.
 */
namespace Bellalin.Common.Models.Persistence
{
    using Bellalin.Common.Models.Reports;

    public class NullCrashRepository : ICrashRepository
    {
        public string Url
        {
            get
            {
                return string.Empty;
            }
        }

        public void SaveReports(CrashReports crashes)
        {
        }

        public byte[] ToBytes(CrashReports crashes)
        {
            return new byte[0];
        }

        public void Clear()
        {
        }

        public CrashReports LoadReports()
        {
            return new CrashReports();
        }
    }
}
