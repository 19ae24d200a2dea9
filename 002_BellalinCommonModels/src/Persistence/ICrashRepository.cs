/*
 * Stores crash reports: loads them, saves them, serializes them to bytes and clears them, and also
 * exposes a URL string.
 */
using Bellalin.Common.Models.Reports;

namespace Bellalin.Common.Models.Persistence
{
    public interface ICrashRepository
    {
        string Url { get; }

        CrashReports LoadReports();

        void SaveReports(CrashReports crashes);

        byte[] ToBytes(CrashReports crashes);

        void Clear();
    }
}
