/*
 * Plays a winner's taunt as three tweens built by CreateTween. A slide in from off-screen uses a
 * back-out ease, a short repeated yoyo jump starts the match point and taunt sounds, and a slide
 * back out hides the winner when done. The side, -10 or 10, follows IsLeftAligned.
 */
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tweens;
using Bellalin.Common.Models.Tweens.Easings;

namespace Bellalin.Common.Models.Matches.States
{
	internal class Taunting : TweenBasedState
	{
		private Winner winner;

		private ISoundPlayer soundPlayer;

		public Taunting(Winner winner, ISoundPlayer soundPlayer)
		{
			this.winner = winner;
			this.soundPlayer = soundPlayer;
		}

		public override void GCFlush()
		{
			base.GCFlush();
			winner = null;
		}

		protected override Tween[] CreateTween()
		{
			Tween[] tweens = new Tween[3];

			int XOffset = (winner.IsLeftAligned == true) ? -10 : 10;
			// Set at once so the winner starts off-screen before the first tween update.
			winner.XOffset = XOffset;

			Tween offScreenToOut = TweenFactory.Tween(XOffset, 0.0f, 0.5f, ElasticEasing.BackOut);
			offScreenToOut.UpdateHandler = delegate(float value)
			{
				winner.XOffset = value;
			};
			tweens[0] = offScreenToOut;

			// Rises 0.5 in 0.05 s and yoyos back, repeated by Repeat(9), after a 0.5 s pre-delay.
			Tween jump = TweenFactory.Tween(0.0f, 0.5f, 0.05f);
			jump.PreDelay = 0.5f;
			jump.Repeats = new Repeat(9);
			jump.YoYos = true;
			jump.StartededHandler = delegate
			{
				soundPlayer.Play(SoundEffect.MatchPoint);
				soundPlayer.Play(winner.TauntSound);
			};
			jump.UpdateHandler = delegate(float value)
			{
				winner.YOffset = value;
			};
			tweens[1] = jump;

			Tween outToOffscreen = TweenFactory.Tween(0.0f, XOffset, 0.5f, ElasticEasing.BackIn);
			outToOffscreen.PreDelay = 2.0f;
			outToOffscreen.UpdateHandler = delegate(float value)
			{
				winner.XOffset = value;
			};
			outToOffscreen.FinishedHandler = delegate
			{
				winner.IsVisible = false;
			};
			tweens[2] = outToOffscreen;

			return tweens;
		}
	}
}
