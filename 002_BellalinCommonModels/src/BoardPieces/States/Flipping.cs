/*
 * Flips a block around its Y axis with two tweens, each TimeToFlip long. The first turns it to 90
 * past its starting rotation and then sets IsHidden. The second ends 180 past the start when
 * hiding, or back at the start when showing. Reset must supply the block and the direction before
 * the tweens are created.
 */
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tweens;

namespace Bellalin.Common.Models.BoardPieces.States
{
    class Flipping : TweenBasedState
    {
        private static readonly float TimeToFlip = .125f;

        #region Private Members
        private Block block;

        private bool isHiding;
        #endregion

        public override void GCFlush()
        {
            base.GCFlush();
            this.block = null;
        }

        public void Reset(Block block, bool isHiding)
        {
            base.Reset();
            this.block = block;
            this.isHiding = isHiding;
        }

        protected override Tween[] CreateTween()
        {
            var tweens = new Tween[2];
            // Staggers blocks diagonally: column 2, row 3 waits 0.25 seconds.
            float preDelay = ((block.Column + block.Row) * 0.05f);

            Tween tween = TweenFactory.Tween(block.YRotation, block.StartingYRotation + 90, TimeToFlip);
            tween.PreDelay = preDelay;
            tween.UpdateHandler = val =>
				{
					block.YRotation = val;
				};
            tween.FinishedHandler = () =>
			{
				// The hidden state switches while the block is edge-on, between the two halves.
				block.IsHidden = isHiding;
			};
            tweens[0] = tween;

            float rotationEnd = block.StartingYRotation + (isHiding ? 180 : 0);
            tween = TweenFactory.Tween(block.StartingYRotation + 90, rotationEnd, TimeToFlip);
            // Starts once the first half has run its full length.
            tween.PreDelay = preDelay + TimeToFlip;
            tween.UpdateHandler = val =>
				{
					block.YRotation = val;
				};
            tweens[1] = tween;

            return tweens;
        }
    }
}
