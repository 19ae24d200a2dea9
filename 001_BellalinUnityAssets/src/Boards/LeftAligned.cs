/*
 * Keeps an object at a board edge. OnInitialize captures its local position, and Start then moves
 * it sideways by half the extra width of boards wider than five columns: left here, and right in
 * RightAligned.
 */
using UnityEngine;
using Bellalin.Common.Models.Boards;

namespace Bellalin.Unity.Assets.Boards
{
    public class LeftAligned : ViewBase<IBoard>
    {
        private Vector3 startingPosition;

        public LeftAligned()
        {
            IsLeftAligned = true;
        }

        protected bool IsLeftAligned { get; set; }

        /// <summary>
        /// Seven columns gives (7 - 5) * ratio / 2 = one ratio unit, negated when left aligned;
        /// five columns gives zero.
        /// </summary>
        public static float GetXOffset(bool isLeftAligned, int numberOfColumns)
        {
            var offset = ((numberOfColumns - 5) * Constants.GameToScreenRatio) / 2;
            return isLeftAligned ? -offset : offset;
        }

        public void Start()
        {
            if (DataContext != null)
            {
                var newPosition = transform.localPosition;
                newPosition.x = startingPosition.x + GetXOffset(IsLeftAligned, DataContext.NumberOfColumns);
                transform.localPosition = newPosition;
            }
        }

        protected override void OnInitialize()
        {
            startingPosition = transform.localPosition;
        }
    }
}
