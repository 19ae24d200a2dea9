/*
 * Spins a block back and forth around its Z axis after a delay set by its order, and plays a hint
 * sound when the spin begins. Reset supplies the block, order and sound player, and Enter arms
 * three flips and lifts the block. Update first counts down the delay, then rotates the block with
 * a torque that reverses and shrinks at each flip. When the last flip ends, the block's rotation
 * and offset are restored and IsComplete becomes true.
 */
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.BoardPieces.States
{
    class Sparkling : IState
    {
        #region Private Static Members ***************************************************

        private static readonly float TimeTillFlip = .11f;
        private const int NumberOfFlips = 3;
        private const float RotationSpeed = 360;


        #endregion Private Static Members ************************************************

        #region Private Members **********************************************************

        private IBlock block;
        private float flipTimer;
        private int remainingFlips;
        private float torque;
        private float delayTimer;
        private ISoundPlayer soundPlayer;
        private bool isFinalShot;

        #endregion Private Members *******************************************************

        #region Properties ****************************************************************

        #region IState Implementation
        public bool IsComplete
        {
            // Also true between Reset and Enter, since Reset sets remainingFlips to 0.
            get { return remainingFlips == 0; }
        }
        #endregion

        public bool SkipFlush { get; set; }
        #endregion Properties ************************************************************

        #region Public Methods ***********************************************************
        public void GCFlush()
        {
            block = null;
            soundPlayer = null;
        }

        public void Reset(IBlock block, int order, ISoundPlayer soundPlayer, bool isFinalShot)
        {
            this.block = block;
            // Half a second per order position, so order 2 waits 1 second.
            this.delayTimer = 0.5f * order;
            flipTimer = 0;
            remainingFlips = 0;
            torque = 0;
            this.isFinalShot = isFinalShot;
            this.soundPlayer = soundPlayer;
        }

        #region State Public Methods
        /// <summary>
        /// Occurs when the state is entered.
        /// </summary>
        public void Enter()
        {
            remainingFlips = NumberOfFlips;
            // The first flip comes after half a period, 0.055 seconds, so the first swing is half
            // as long as the later ones.
            flipTimer = TimeTillFlip / 2.0f;
            torque = RotationSpeed;
            block.ZOffset = .1f;

            // Without a delay, HintOne plays here. Delayed instances play their sound in Update
            // instead, using HintThree for the final shot.
            if (this.delayTimer == 0)
            {
                this.soundPlayer.Play(SoundEffect.HintOne);
            }
        }

        /// <summary>
        /// Updates this instance timer.
        /// </summary>
        public void Update(ref float elapsedTime)
        {
            if (this.delayTimer > 0)
            {
                this.delayTimer -= elapsedTime;
                if (this.delayTimer <= 0)
                {
                    this.soundPlayer.Play(this.isFinalShot ? SoundEffect.HintThree : SoundEffect.HintOne);
                }
                // A frame that counts down the delay does no rotation, even if the delay ran out
                // partway through it.
                return;
            }

            block.ZRotation += (float)(torque * elapsedTime);

            flipTimer -= elapsedTime;
            if (flipTimer <= 0)
            {
                // Adding the period keeps any overshoot, so flips stay TimeTillFlip apart whatever
                // the frame length.
                flipTimer += TimeTillFlip;
                remainingFlips--;
                // Each flip reverses the spin and keeps 90 percent of its speed: 360, then -324,
                // then 291.6.
                torque *= -0.9f;

                if (remainingFlips == 0)
                {
                    block.ZRotation = 0;
                    // The block settles flat, with an offset of 0.25 if highlighted and 0
                    // otherwise.
                    block.ZOffset = (block.BlockHighlightType == BlockHighlightType.None) ? 0 : 0.25f;
                }
            }
        }
        #endregion

        #endregion Public Methods ********************************************************
    }
}
