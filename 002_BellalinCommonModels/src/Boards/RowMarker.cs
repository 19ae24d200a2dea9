/*
 * Drives a marker drawn at a board row, in one of three modes chosen by flags set after
 * construction. A plain marker falls toward its row and fades near the top. A lattice slides along
 * the columns as shots are taken or blocks are removed. A row-shift guide follows the row-shifting
 * pieces on its row. Update must be called every frame and rereads the shared IBoard columns each
 * time to decide when the marker fades. CurrentShot and PlayerRemovedBlock queue lattice slides,
 * which Update then animates.
 */
using System;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Boards
{
	/// <summary>
	/// A game object used to show where the player could get to if they successfully cleared out this layer within their turn limit.
	/// </summary>
	public sealed class RowMarker : ISpatial
	{
		#region Constructors/Destructors

		public RowMarker(BlockSettings settings, int demarkedRow, int startingRow, float startingY, bool isMarathon, IBoard board, bool shouldRemoveWhenBlockAboveIsCleared, ISoundPlayer soundPlayer)
		{
			this.settings = settings;
			DemarkedRow = demarkedRow;
			IsMarathon = isMarathon;

			Row = startingRow;
			Column = isMarathon ? 3 : 2;
			X = Column;
			Y = startingY;
			Z = -0.1f;
			Opacity = 0.33f;
			this.board = board;

			// Starts at -1 so that the first real shot number assigned counts as a change.
			currentShot = -1;
			this.shouldRemoveWhenBlockAboveIsCleared = shouldRemoveWhenBlockAboveIsCleared;
			this.soundPlayer = soundPlayer;
		}

		#endregion Constructors/Destructors


		#region ISpatialProperties Members

		#region Public Properties

		public int DemarkedRow { get; private set; }
		public bool IsMarathon { get; private set; }

		public int Column { get; set; }
		public int Row { get; set; }

		public float X { get; set; }
		public float Y { get; set; }
		public float Z { get; set; }

		public float ZOffset { get; set; }
		public float YOffset { get; set; }

		public float XRotation { get; set; }
		public float YRotation { get; set; }
		public float ZRotation { get; set; }

		public float Opacity { get; set; }

		public bool IsStaggered { get; set; }

		public bool IsLattice
		{
			get { return isLattice; }
			set
			{
				isLattice = value;

				if (IsLattice)
				{
					Opacity = 1;
					Z = 1;
					X = 0;
					Column = 0;

					// Column was just set to 0, so a staggered lattice always ends at column -2
					// with X at -2.
					if (IsStaggered && Column >= 0)
					{
						Column -= 2;
						X -= 2;
					}
				}
			}
		}

		public bool IsRowShift { get; set; }
		public float ShiftingSpeed { get; set; }

		public bool IsLastLattice
		{
			get
			{
				if (Y <= 0)
				{
					// don't make last lattice in tutorial disappear
					return true;
				}

				// Otherwise the lattice is last when the column-0 block at index Row - 1 is a
				// segment divider.
				bool isLastLattice = false;
				if (board.Columns.Length != 0)
				{
					if (board.Columns[0].Count >= Row && board.Columns[0][Row - 1] != null && board.Columns[0][Row - 1].IsPuzzleSegmentDivider)
					{
						isLastLattice = true;
					}
				}

				return isLastLattice;
			}
		}

		public int Segment { get; set; }

		#endregion Public Properties

		#endregion ISpatialProperties Members


		#region IRowMarker Members

		#region Public Properties

		public bool IsSimulationPlaying { get; set; }

		int currentShot;
		public int CurrentShot
		{
			get { return currentShot; }
			set
			{
				// Assigning the same shot again does nothing. A new shot moves a lattice in the
				// current segment one column right and adds one to the distance that Update will
				// slide.
				if (currentShot != value)
				{
					currentShot = value;

					if (IsLattice && board.CurrentSegment == Segment)
					{
						Column++;
						distanceToTravel = distanceToTravel.GetValueOrDefault() + 1;
					}
				}
			}
		}

		#endregion Public Properties


		#region Public Methods

		public void Update(float elapsedTime)
		{
			if (Row > Y && IsSimulationPlaying)
			{
				// Falls at 1/FallTime rows per second, clamped so that Y lands exactly on Row
				// instead of passing it.
				var speed = (1f / settings.FallTime);
				var amountToMove = speed * elapsedTime;

				var distanceToTarget = Row - Y;
				if (distanceToTarget < amountToMove)
				{
					amountToMove = distanceToTarget;
				}

				Y += amountToMove;
			}

			if (Y > 10f && !IsLattice && !IsRowShift)
			{
				// hide
				var deltaY = 11f - Y;
				// Fades linearly over the last unit: Y = 10.5 gives 0.5 × 0.5 = 0.25, and opacity
				// reaches 0 at Y = 11.
				var percentFade = deltaY / 1;

				Opacity = .5f * percentFade;
			}

			if (shouldRemoveWhenBlockAboveIsCleared)
			{
				bool allBlockAboveRemoved = false;
				// The marker fades at 1 per second once any column has no block at index Row - 1.
				int blockPos = Row - 1;
				for (int i = 0; i < board.Columns.Length; i++)
				{
					if (board.Columns[i].Count <= blockPos)
					{
						allBlockAboveRemoved = true;
						break;
					}
				}

				if (allBlockAboveRemoved)
				{
					Opacity = Math.Max(0, Opacity - elapsedTime);
				}
			}

			if (IsLattice)
			{
				if (distanceToTravel != null)
				{
					// sliding left
					var amountToMove = elapsedTime * xVelocity;
					X += amountToMove;

					distanceToTravel -= amountToMove;

					var isAtFinalDestinationColumn = false;
					// Once the queued distance is used up, X snaps to the integer Column.
					if (distanceToTravel <= 0)
					{
						// stop sliding
						X = Column;

						distanceToTravel = null;
						xVelocity = 0;
					}
					else
					{
						// speed up         
						xVelocity += 20 * elapsedTime;

						// Speed grows by 20 per second squared and is capped at 50.
						if (xVelocity > 50)
						{
							xVelocity = 50;
						}
					}

					if (!isAtFinalDestinationColumn)
					{
						// Moves the lattice back two columns once it reaches column 1 (staggered)
						// or column 2 (not staggered), so it keeps cycling over the same span. X
						// shifts together with Column so the slide carries on.
						if (IsStaggered)
						{
							if (Column >= 1)
							{
								Column -= 2;
								X -= 2;
							}
						}
						else
						{
							if (Column >= 2)
							{
								Column -= 2;
								X -= 2;
							}
						}
					}
				}

				var shouldRemove = true;
				var rowToRemove = Row;

				// A lattice fades at 2 per second once no block on the board has a Row at or above
				// this marker's Row.
				for (int col = 0; col < board.Columns.Length; col++)
				{
					for (int row = 0; row < board.Columns[col].Count; row++)
					{
						if (board.Columns[col][row] != null
							&& board.Columns[col][row].Row >= Row)
						{
							shouldRemove = false;
							break;
						}
					}
				}

				if (shouldRemove)
				{
					Opacity = Math.Max(0, Opacity - elapsedTime * 2);
				}

			}
			else if (IsRowShift)
			{
				var shouldRemove = true;
				var foundBlocker = false;
				// Speed is rebuilt each frame as the fastest row-shifting piece on this row, and
				// stays 0 when there is none.
				ShiftingSpeed = 0;

				for (int col = 0; col < board.Columns.Length; col++)
				{
					for (int row = 0; row < board.Columns[col].Count; row++)
					{
						// The guide stays visible while its row holds a row-shifting piece, or row
						// Row + 1 holds a non-floating ShiftFallsWhereBlockFell block.
						if (board.Columns[col][row] != null && board.Columns[col][row].Row == Row && board.Columns[col][row].RowShiftingType == RowShiftingType.RowShiftingPiece)
						{
							ShiftingSpeed = Math.Max(ShiftingSpeed, board.Columns[col][row].RowShiftingSpeed);
							foundBlocker = true;
							shouldRemove = false;
						}
						else if (board.Columns[col][row] != null &&
							board.Columns[col][row].Row == (Row + 1) &&
							board.Columns[col][row].RowShiftingType == RowShiftingType.ShiftFallsWhereBlockFell &&
							!board.Columns[col][row].BlockType.IsFloatingBlocker())
						{
							shouldRemove = false;
						}
					}
				}

				if (shouldRemove)
				{
					Opacity = Math.Max(0, Opacity - elapsedTime * 2);
				}
			}
		}

		#endregion Public Methods

		#endregion IRowMarker Members


		#region Public Methods

		internal void PlayerRemovedBlock()
		{
			if (IsLattice)
			{
				Column++;
				distanceToTravel = distanceToTravel.GetValueOrDefault() + 1;

				// A negative speed is reset to 0 so the new slide starts by moving right.
				if (xVelocity < 0)
				{
					xVelocity = 0;
				}

				soundPlayer.Play(SoundEffect.LatticeMoved);
			}
		}

		#endregion Public Methods


		#region Private Variables

		private readonly BlockSettings settings;
		private readonly IBoard board;
		private readonly bool shouldRemoveWhenBlockAboveIsCleared;

		private bool isLattice;

		float? distanceToTravel;
		float xVelocity;

		private ISoundPlayer soundPlayer;

		#endregion Private Variables
	}
}
