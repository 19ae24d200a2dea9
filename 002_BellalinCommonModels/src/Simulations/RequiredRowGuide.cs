using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Tweens;
using Bellalin.Common.Models.Tweens.Easings;

namespace Bellalin.Common.Models.Simulations
{
	/// <summary>
	/// Handles showing and hiding the required row guide
	/// </summary>
	internal class RequiredRowGuide : IRequiredRowGuide
	{
		private readonly ISimulation simulation;
		private readonly ISoundPlayer soundPlayer;
		private Tween dropTween;

		private int row;

		/// <summary>
		/// Initializes a new instance of the <see cref="RequiredRowGuide"/> class.
		/// </summary>
		public RequiredRowGuide(int requiredNumberOfRows, int width, int height, ISimulation simulation, ISoundPlayer soundPlayer)
		{
			this.simulation = simulation;
			this.soundPlayer = soundPlayer;
			// Reset only sets Y, row and the tween, so it can run before Width and Height are
			// assigned.
			this.Reset(requiredNumberOfRows);
			this.Width = width;
			this.Height = height;
		}

		/// <summary>
		/// Gets a value indicating whether this instance is visible
		/// </summary>
		public bool IsVisible
		{
			get
			{
				// A row of 0 or less hides the guide, and Update then stops advancing its tween.
				return this.row > 0;
			}
		}

		/// <summary>
		/// Vertical position of required row guide. For internal use for rendering.
		/// </summary>
		public float Y { get; private set; }

		/// <summary>
		/// Gets the width.
		/// </summary>
		/// <value>The width.</value>
		public int Width { get; private set; }

		/// <summary>
		/// Gets the height.
		/// </summary>
		/// <value>The height.</value>
		public int Height { get; private set; }

		/// <summary>
		/// Returns whether the specified block row should contain a block that's added
		/// to board (for the "required row" guide)
		/// </summary>
		/// <param name="blockRow">the block row index</param>
		/// <returns>whether it should be added</returns>
		public bool ShouldAddRow(int blockRow)
		{
			// Rows with an index below the guide row get a block; with row 3 that is rows 0, 1 and
			// 2.
			return blockRow < row;
		}

		/// <summary>
		/// Message from scoring, telling us to push the guide down by one
		/// </summary>
		public void PushDown()
		{
			// PushDown never takes the row past Height - 1; with Height 12 it stops at 11.
			if (this.row >= this.Height - 1)
			{
				return;
			}

			Move(1);
		}

		/// <summary>
		/// Message from scoring, telling us to push the guide up by one
		/// </summary>
		public void PushUp()
		{
			// PushUp never takes the row below 1, so a visible guide cannot hide itself this way.
			if (this.row <= 1)
			{
				return;
			}

			this.Move(-1);
		}

		/// <summary>
		/// Resets the row to be initials row#
		/// </summary>
		/// <param name="requiredNumberOfRows">new row#</param>
		public void Reset(int requiredNumberOfRows)
		{
			this.Y = 0;
			this.row = requiredNumberOfRows;

			//reset the animation
			this.dropTween = TweenFactory.Tween(this.Y, this.row, 2, new ElasticEasing().EaseOut);
			this.dropTween.PreDelay = 0.5f;

			this.dropTween.UpdateHandler = value =>
			{
				this.Y = value;
			};

			// The sound is tied to the tween's start handler, not to the call, so it plays when
			// the tween starts.
			this.dropTween.StartededHandler = () =>
			{
                soundPlayer.Play(SoundEffect.MarathonDividerPushed);
			};
		}

		/// <summary>
		/// Elapses for a period of Update
		/// </summary>
		/// <param name="elapsedTime">Elapsed Time</param>
		public void Update(float elapsedTime)
		{
			if (this.dropTween != null && this.IsVisible)
			{
				this.dropTween.Update(elapsedTime);

				if (dropTween.IsFinished)
				{
					// Dropping the finished tween stops Update from touching Y until the next Move
					// or Reset.
					dropTween = null;
				}
			}
		}

		/// <summary>
		/// Moves the Guide
		/// </summary>
		/// <param name="yOffset">Offset</param>
        private void Move(int yOffset)
		{
			this.row += yOffset;

			//reset the animation
			this.dropTween = TweenFactory.Tween(this.Y, this.row, 1, new ElasticEasing().EaseOut);
			this.dropTween.PreDelay = 0.33f;

			this.dropTween.UpdateHandler = value =>
			{
				this.Y = value;
			};

			this.dropTween.StartededHandler = () =>
			{
                soundPlayer.Play(SoundEffect.MarathonDividerPushed);
			};
		}
	}
}
