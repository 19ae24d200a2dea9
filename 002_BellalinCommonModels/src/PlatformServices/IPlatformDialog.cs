/*
 * A dialog that is opened with Show and polled through IsDone.
 */
namespace Bellalin.Common.Models.PlatformServices
{
    public interface IPlatformDialog
    {
        bool IsDone { get; }

        void Show();
    }
}
