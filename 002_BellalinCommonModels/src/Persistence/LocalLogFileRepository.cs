/*
 * Holds the current network log file in a plain settable property.
 */
namespace Bellalin.Common.Models.Persistence
{
    public class LocalLogFileRepository : ILogFileRepository
    {
        public ILogFile CurrentNetworkLogFile { get; set; }
    }
}
