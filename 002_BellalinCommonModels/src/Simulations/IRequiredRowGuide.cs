/*
 * Row guide with visibility, Y position and size; Reset takes a required row count, ShouldAddRow
 * tests a block row, and Update advances it by elapsed time.
 */
namespace Bellalin.Common.Models.Simulations
{
    public interface IRequiredRowGuide
    {
        bool IsVisible { get; }
        float Y { get; }
        int Width { get; }
        int Height { get; }

        bool ShouldAddRow(int blockRow);
        void PushDown();
        void PushUp();
        void Reset(int requiredNumberOfRows);
        void Update(float elapsedTime);
    }
}
