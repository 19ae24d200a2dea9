/*
 * Relays platform touch callbacks to listeners through four events: began, cancelled, ended and
 * moved. A platform subclass is assigned to the static Instance and calls the protected OnTouches
 * methods, each of which raises its matching event only if something has subscribed. Every event
 * carries a TumbleTouchEventArgs with fixed-size arrays whose first NumberOfTouches entries are in
 * use.
 */
using System;

using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Input
{
    public abstract class TumbleTouchEventForwarder
    {
		/// <summary>
		/// Settable global slot that stays null until some code assigns a subclass.
		/// </summary>
		public static TumbleTouchEventForwarder Instance { get; set; }

        public event EventHandler<TumbleTouchEventArgs> TouchesBegan;
        public event EventHandler<TumbleTouchEventArgs> TouchesCancelled;
        public event EventHandler<TumbleTouchEventArgs> TouchesEnded;
        public event EventHandler<TumbleTouchEventArgs> TouchesMoved;

        /// <summary>
        /// Empty hook for subclasses that need per-frame polling.
        /// </summary>
        public virtual void Update()
        {
        }

        protected void OnTouchesBegan(object sender, TumbleTouchEventArgs e)
        {
            if (this.TouchesBegan != null)
            {
                this.TouchesBegan(sender, e);
            }
        }

        protected void OnTouchesCancelled(object sender, TumbleTouchEventArgs e)
        {
            if (this.TouchesCancelled != null)
            {
                this.TouchesCancelled(sender, e);
            }
        }

        protected void OnTouchesEnded(object sender, TumbleTouchEventArgs e)
        {
            if (this.TouchesEnded != null)
            {
                this.TouchesEnded(sender, e);
            }
        }

        protected void OnTouchesMoved(object sender, TumbleTouchEventArgs e)
        {
            if (this.TouchesMoved != null)
            {
                this.TouchesMoved(sender, e);
            }
        }
    }

    public class TumbleTouchEventArgs : EventArgs
    {
        /// <summary>
        /// Both arrays hold 20 slots; TouchPositions[i] and TouchIds[i] describe the same touch,
        /// and only indices below NumberOfTouches carry meaning.
        /// </summary>
        public TumbleTouchEventArgs()
        {
            this.NumberOfTouches = 0;
            this.TouchPositions = new Vector2[20];
            this.TouchIds = new int[this.TouchPositions.Length];
        }

        public int NumberOfTouches
        {
            get;
			set;
        }

        public Vector2[] TouchPositions
        {
            get;
            private set;
        }

        public int[] TouchIds
        {
            get;
            private set;
        }
    }
}
