/*
 * Animates a ship hopping across random columns, ending with a rise while it moves to the board's
 * middle column. The constructor precomputes the column sequence. CreateTween turns each
 * consecutive pair of columns into X and Y tweens, delayed by one movement time per earlier hop so
 * the hops play in order. GCFlush drops the ship and column references.
 */
namespace Bellalin.Common.Models.BoardPieces.States
{
    using Bellalin.Common.Models;
    using Bellalin.Common.Models.States;
    using Bellalin.Common.Models.Tweens;
    using Bellalin.Common.Models.Utilities;
    using System;
    using System.Collections.Generic;

    internal class HappyDance : TweenBasedState
    {
        /// <summary>
        /// Builds numberOfJumps+1 columns. The first is the ship's current column, then come
        /// numberOfJumps−1 random columns each differing from the one before, and last the middle
        /// column maxColumns/2 with integer division, so 7 columns give 3. With numberOfJumps of 1
        /// the list is just the start and the middle.
        /// </summary>
        public HappyDance(IShip ship, int maxColumns, int maxRows, int numberOfJumps, float movementTime)
        {
            this.ship = ship;
            this.jumps = new float[numberOfJumps + 1];
            this.jumps[0] = this.ship.Column;
            for (int i = 0; i < numberOfJumps - 1; i++)
            {
                this.jumps[i + 1] = this.jumps[i];
                
                // Ensure there are no repeated jumps.
                while (this.jumps[i + 1] == this.jumps[i])
                {
                    // Next(maxColumns) yields 0 to maxColumns−1. Redrawing until the value changes
                    // needs at least two columns to finish.
                    this.jumps[i + 1] = RandomHelper.SharedRandom.Next(maxColumns);
                }
            }

            this.jumps[numberOfJumps] = maxColumns / 2;

            this.maxRows = maxRows;
            this.movementTime = movementTime;
        }

        /// <summary>
        /// CreateTween reads both references, so it must not run after this.
        /// </summary>
        public override void GCFlush()
        {
            base.GCFlush();

            this.ship = null;
            this.jumps = null;
        }

        /// <summary>
        /// Hop i, counted from 1, starts after (i−1) movement times. Ordinary hops tween X over a
        /// full movement time, and Y up for the first half and down for the second. The final hop
        /// tweens X in half a movement time and raises Y to a quarter of maxRows without coming
        /// back down. For example, with movementTime 1 and three columns, hop 1 runs from 0 to 1
        /// and the final hop starts at 1.
        /// </summary>
        protected override Tween[] CreateTween()
        {
            var tweens = new List<Tween>();

            // Hold the ship for half the movement time
            var shipHoldTime = this.movementTime / 2f;

            for (int i = 1; i < this.jumps.Length; i++)
            {
                // Last jump needs to be in one movement time.
                if (i + 1 == this.jumps.Length)
                {
                    // The big final jump should take half a movement time
                    Tween pauseTween = TweenFactory.Tween(this.jumps[i - 1], this.jumps[i], shipHoldTime);
                    pauseTween.PreDelay = this.movementTime * (i - 1);
                    pauseTween.UpdateHandler = (value) =>
                    {
                        this.ship.X = value;
                    };
                    tweens.Add(pauseTween);

                    Tween goUpTween = TweenFactory.Tween(this.ship.Y, this.maxRows / 4f, shipHoldTime);
                    goUpTween.PreDelay = this.movementTime * (i - 1);
                    goUpTween.UpdateHandler = (value) =>
                    {
                        this.ship.Y = value;
                    };
                    tweens.Add(goUpTween);

                    // Move horizontally towards the center of the board
                    Tween lastJumpTween = TweenFactory.Tween(this.jumps[1], this.jumps[i], shipHoldTime);
                    lastJumpTween.PreDelay = this.movementTime * ((i - 1) + shipHoldTime);
                    tweens.Add(lastJumpTween);
                }
                else
                {
                    Tween horizTween = TweenFactory.Tween(this.jumps[i - 1], this.jumps[i], this.movementTime);
                    horizTween.PreDelay = this.movementTime * (i - 1);
                    horizTween.UpdateHandler = (value) =>
                    {
                        this.ship.X = value;
                    };
                    tweens.Add(horizTween);

                    // The vertical jump shouldn't take the whole movement time.
                    // Half a movement time to look good.
                    float jumpHeight = this.maxRows * (2f / 3f) - System.Math.Abs(this.jumps[i - 1] - this.jumps[i]);
                    // ship.Y is read when the tween is built, not when it plays, so each hop rises
                    // from and falls back to the same starting height.
                    Tween vertUpTween = TweenFactory.Tween(this.ship.Y, jumpHeight, shipHoldTime);
                    vertUpTween.PreDelay = this.movementTime * (i - 1);
                    vertUpTween.UpdateHandler = (value) =>
                    {
                        this.ship.Y = value;
                    };
                    tweens.Add(vertUpTween);

                    Tween vertDownTween = TweenFactory.Tween(jumpHeight, this.ship.Y, shipHoldTime);
                    // Starts once the rise has finished, so both halves fit in one movement time.
                    vertDownTween.PreDelay = this.movementTime * (i - 1) + shipHoldTime;
                    vertDownTween.UpdateHandler = (value) =>
                    {
                        this.ship.Y = value;
                    };
                    tweens.Add(vertDownTween);
                }
            }

            return tweens.ToArray();
        }

        private IShip ship;

        private float maxRows;

        private float movementTime;

        /// <summary>
        /// Column sequence: index 0 is the starting column and the last entry is the middle column.
        /// </summary>
        private float[] jumps;
    }
}
