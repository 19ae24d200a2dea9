/*
 * Returns the current log file's contents as a byte array.
 */
namespace Bellalin.Common.Models.Persistence
{
    public interface ILogFile
    {
        byte[] GetCurrentLogFileData();
    }
}
