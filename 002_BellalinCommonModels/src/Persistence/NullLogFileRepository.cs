/*
 * Log file repository whose property always reads null and discards any assigned value.
 */
namespace Bellalin.Common.Models.Persistence
{
    public class NullLogFileRepository : ILogFileRepository
    {
        public ILogFile CurrentNetworkLogFile
        {
            get { return null; }
            set { }
        }
    }
}
