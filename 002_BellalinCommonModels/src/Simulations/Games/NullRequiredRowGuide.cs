/*
 * Do-nothing IRequiredRowGuide: ShouldAddRow always returns false, the push, reset and update
 * calls change nothing, and the properties keep their defaults of false and zero.
 */
namespace Bellalin.Common.Models.Simulations.Games
{
    internal class NullRequiredRowGuide : IRequiredRowGuide
    {
        public bool IsVisible { get; private set; }
        public float Y { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }

        public bool ShouldAddRow(int blockRow)
        {
            return false;
        }

        public void PushDown()
        {
        }

        public void PushUp()
        {
        }

        public void Reset(int requiredNumberOfRows)
        {
        }

        public void Update(float elapsedTime)
        {
        }
    }
}
