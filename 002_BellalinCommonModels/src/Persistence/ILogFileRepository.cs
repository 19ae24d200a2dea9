/*
 * Exposes the current network log file through a settable property.
 */
namespace Bellalin.Common.Models.Persistence
{
    public interface ILogFileRepository
    {
        ILogFile CurrentNetworkLogFile { get; set; }
    }
}
