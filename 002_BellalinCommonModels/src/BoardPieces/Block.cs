/*
 * A reusable board block that moves itself each frame and runs a queue of exit and shift
 * animations. Reset sets every field when an instance is reused, and GCFlush drops its references
 * and helper states. Store, Disperse, Fly and Drop only add to actualizationState. Those entries
 * move to currentState when Actualize receives SelfBlockRemoved, BoardClearing or TotalRefresh.
 * Collect and OnColumnChanged add to currentState directly. OnUpdate runs the head of
 * currentState, MoveToNextState dequeues it and EnterState prepares the next one, while targetY,
 * yVelocity and bounceAmount drive bounce, expand and flip motion outside that queue.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tweens;
using Bellalin.Common.Models.Utilities;
using ColorMode = Bellalin.Common.Models.Settings.ColorMode;

namespace Bellalin.Common.Models.BoardPieces
{
	internal class Block : BoardPiece, IBlock
	{
		/// <summary>
		/// Z lift used while the block is highlighted and during a column flip.
		/// </summary>
		public const float LineOfFireOffset = 0.25f;

		/// <summary>
		/// Phases held in the two queues; OnUpdate's switch runs the head phase until that phase
		/// calls MoveToNextState.
		/// </summary>
		private enum InternalBlockState
		{
			Collecting,
			Storing,
			Dispersing,
			Flying,
			Shifting,
			Dropping
		}

		/// <summary>
		/// Flying rotates at 8 * Torque = 480 per second, in either direction.
		/// </summary>
		private const float Torque = 60f;
		private const float YAcceleration = 29.999998f;
		/// <summary>
		/// Larger Y is further down the board (Dropping increases Y), so -6 first throws the block
		/// upward. YAcceleration then stops the rise after about 0.2 s and pulls it down.
		/// </summary>
		private const float StartingYVelocity = -6f;
		private const float XVelocity = 4f;
		private const float ZVelocity = 4f;

		/* Block intrinsic */
		public float StartingYRotation { get; set; }
		public BlockType BlockType { get; set; }
		public byte BlockTypeCollisionMask { get; set; }
		public States.BlockState BlockState { get; set; }


		private ISettings settings;
		private IPlayerProfile profile;
		private IBoardParticleContainer particles;
		private BlockHighlightType blockHighlightType;
		/// <summary>
		/// ZOffset only changes when the value actually changes; any highlight other than None
		/// lifts the block by LineOfFireOffset.
		/// </summary>
		public BlockHighlightType BlockHighlightType
		{
			get { return blockHighlightType; }
			set
			{
				if (blockHighlightType != value)
				{
					blockHighlightType = value;
					ZOffset = blockHighlightType != BlockHighlightType.None
					? LineOfFireOffset : 0f;
				}
			}
		}

		public bool IsHidden { get; set; }
		public bool IsDropping { get; private set; }
		public bool StaggeredOffset { get; set; }
		public bool StaggeredRowOffset { get; set; }
		public int NumberOfOtherBlocksInRowForShotBlocker { get; set; }
		public int CountdownBlockerNumber { get; set; }
		public int DisplayNumber { get; set; }
		public bool IsPuzzleSegmentDivider { get; private set; }
		public RowShiftingType RowShiftingType { get; set; }
		public bool IsVirtualBlock { get; set; }
		public bool RenderLocked { get; private set; }
		public bool ShowMotionBlur { get; set; }
		public bool DestroyWhenAnyOtherBoardPieceIsRemoved { get; set; }
		public BlockRemovalInformation RemovalInformation { get; set; }
		public bool IsHeldByView { get; set; }
		public bool IsBonusBlock { get; private set; }
		
		private bool isSproutPeek;
		public bool IsSproutPeek
		{
			get { return isSproutPeek; }
			// This overwrites ZOffset outright, replacing any highlight lift, and sets it to 0
			// again when the flag turns off.
			set { isSproutPeek = value; ZOffset = isSproutPeek ? -0.05f : 0f; }
		}
		public bool IsSproutSprung { get; set; }
		public bool IsFlipping { get; set; }
		public bool IsExpanded { get; private set; }

		// We use boardOffsetY rather than Pieces.GetYOffsetFor(this) in the arithmetic calculations
		// where it's needed to decrease the number of calls to Pieces.GetYOffsetFor(this).
		private float boardOffsetY;
		/// <summary>
		/// The getter adds the board offset that OnUpdate refreshes; the setter writes only the
		/// base value, so a later read adds the offset again.
		/// </summary>
		public override float Y
		{
			get { return base.Y + boardOffsetY; }
			set { base.Y = value; }
		}

		/// <summary>
		/// The setter moves the logical position but takes the same amount off boardOffsetY, so the
		/// drawn Y does not jump. Example: base 3 and offset 0.4 give Y 3.4; BaseY = 4 makes the
		/// offset -0.6 and Y stays 3.4 until OnUpdate recomputes the offset.
		/// </summary>
		public float BaseY
		{
			get { return base.Y; }
			set
			{
				float offset = value - base.Y;
				base.Y = value;

				boardOffsetY -= offset;
			}
		}

		public bool ShouldAnimate
		{
			get { return this.profile.ShouldAnimateBlocks; }
		}

		public ColorMode ColorMode
		{
			get { return this.profile.ColorMode; }
		}

		public bool IsBeingWrapped { get; set; }

		public bool ShouldRender
		{
			get
			{
				// Allows one column past each side (-1 to NumberOfColumns) so a block that is
				// wrapping while shifting is still drawn.
				return X >= -1 && X <= Pieces.NumberOfColumns;
			}
		}

		public float RowShiftingSpeed
		{
			get
			{
				// Non-zero only while a shift target is pending.
				return shiftTargetX.HasValue ? xVelocity : 0;
			}
		}

		public bool HasJustBeenStruck { get; set; }

		public bool ShouldEmitSparkles { get; set; }

		/// <summary>
		/// Animations waiting for an actualization before they may start.
		/// </summary>
		private Queue<InternalBlockState> actualizationState = new Queue<InternalBlockState>(8);
		/// <summary>
		/// Running animations; only the head is updated.
		/// </summary>
		private Queue<InternalBlockState> currentState = new Queue<InternalBlockState>(8);

		private float elapsedTime;

		private float startX;
		private float deltaX;
		private Action<IBoardPiece> storeCompleteHandler;
		private Action<IBoardPiece> collectCompleteHandler;

		private Vector3 targetPosition;
		private Vector3 velocity;
		private float delay;

		private float xVelocity;
		private float yVelocity;
		private float torque;
		private float delta;

		private float? targetY;
		private float? targetX;
		private float? shiftTargetX;
		private float xTimer;
		/// <summary>
		/// Extra downward speed given once the block first settles on targetY, producing a second,
		/// smaller bounce.
		/// </summary>
		private float bounceAmount;
		private bool hasEncounteredError;

		/// <summary>
		/// The block starts dead and must go through Reset before use.
		/// </summary>
		public Block()
			: base(0, 0, true, null, PieceType.Block)
		{
			IsAlive = false;
		}

		/// <summary>
		/// Must set every per-use field, because state from the previous use would otherwise leak
		/// in. The base Reset runs first so that Pieces is set before the last steps read it.
		/// </summary>
		public void Reset(ISettings settings, IPlayerProfile profile, int col, int row, IBoard pieces, IBoardParticleContainer particles, BlockType blockType, bool isPuzzleSegmentDivider, bool isPassThrough, bool isBlockCreatedInModeThatUsesSegmentedWildcards, bool isThumbnail, bool isBonusBlock)
		{
			Reset(col, row, true, pieces, PieceType.Block);
			this.IsThumbnail = isThumbnail;
			if (isBlockCreatedInModeThatUsesSegmentedWildcards && blockType == BlockType.Wildcard)
				StartingYRotation = 0;
			else
				StartingYRotation = RandomHelper.SharedRandom.Next(2) * 180;
			this.settings = settings;
			this.profile = profile;
			this.BlockType = blockType;
			this.RenderLocked = false;
			this.DestroyWhenAnyOtherBoardPieceIsRemoved = false;
			YRotation = StartingYRotation;
			BlockState = States.BlockState.Idle;
			CanBeDestroyed = !blockType.IsBlocker();
			CountdownBlockerNumber = 0;
			DisplayNumber = 0;
			IsPuzzleSegmentDivider = isPuzzleSegmentDivider;
			RowShiftingType = blockType.IsFloatingBlocker()
				? RowShiftingType.DoesNotShiftWithRow
				: RowShiftingType.ShiftFallsWhereBlockFell;
			// A shot blocker counts the other blocks in its row, starting at NumberOfColumns - 1;
			// other types use -1.
			NumberOfOtherBlocksInRowForShotBlocker = blockType == BlockType.ShotBlocker && pieces != null
				? (pieces.NumberOfColumns - 1)
				: -1;
			IsVirtualBlock = false;
			RemovalInformation = new BlockRemovalInformation(BlockRemovalType.NotYetRemoved, 0xFF, 0, 0, false);
			IsPassThrough = isPassThrough;
			RenderAsPassThrough = isPassThrough;
			StaggeredOffset = false;

			this.particles = particles;

			// Only ClearFalling turns this off, so every reuse starts with board-offset tracking
			// enabled again.
			this.canFall = true;
			targetY = null;
			targetX = null;
			shiftTargetX = null;
			xTimer = 0f;
			bounceAmount = 0f;

			BlockTypeCollisionMask = BlockTypeCollisionMaskHelper.GetCollisionMaskIncludingGenericWildcards(blockType);
			currentState.Clear();
			actualizationState.Clear();

			IsDropping = false;
			IsBonusBlock = isBonusBlock;
			HasJustBeenStruck = false;
			ShouldEmitSparkles = false;

			if (hiding != null)
			{
				hiding.GCFlush();
				hiding = null;
			}
			if (sparkling != null)
			{
				sparkling.GCFlush();
				sparkling = null;
			}
			stuttering = null;
			ShowMotionBlur = false;
			if (IsPuzzleSegmentDivider)
				Z = 1f;
			IsHidden = false;
			collectCompleteHandler = null;
			storeCompleteHandler = null;

			IsFlipping = false;
			IsExpanded = false;
			isSproutPeek = false;
			IsSproutSprung = false;

			xVelocity = 0f;
			yVelocity = 0f;

			YOffset = 0f;
			ZOffset = 0f;

			// Done last so that the offset matches the position just reset.
			this.boardOffsetY = Pieces.GetYOffsetFor(this);

			IsBeingWrapped = false;

			this.hasEncounteredError = false;
		}

		public void MoveDown()
		{
			// targetY moves along with the block so that a bounce in progress keeps the same
			// relative destination.
			BaseY++;
			if (targetY != null)
			{
				targetY += 1f;
			}
		}

		public void MoveUp()
		{
			BaseY--;
			if (targetY != null)
			{
				targetY -= 1f;
			}
		}

		/// <summary>
		/// The block is rebased to its current drawn Y (floating blockers half a row higher) with
		/// no board offset, then it travels to its new Row.
		/// </summary>
		public void OnModifierSwitchingRows(int previousRow, int numberOfBlocksInColumn, bool isColumnFlip)
		{
			float fromYPosition = Y;
			if (BlockType.IsFloatingBlocker())
			{
				fromYPosition -= 0.5f;
			}
			base.Y = fromYPosition;
			boardOffsetY = 0f;

			targetY = Row;
			if (isColumnFlip)
			{
				IsFlipping = true;
				// Sideways sway amplitude. Example: moving from row 2 to row 5 gives 0.6;
				// yVelocity is 3, and the flip branch of OnUpdate moves 9 per second, arriving in
				// about 1/3 s.
				targetX = (Row - previousRow) * .2f;
				yVelocity = Row - fromYPosition;
				xTimer = 0f;
				ZOffset = LineOfFireOffset;
			}
			else if (!BlockType.IsFloatingBlocker())
			{
				// Blocks near the bottom move up slowly with no bounce. The last block in the
				// column moves faster (5) than the others (4), and both of those bounce.
				if (Y > Pieces.NumberOfRows - 3)
				{
					yVelocity = -1f;
					bounceAmount = 0f;
				}
				else if (Row == numberOfBlocksInColumn - 1)
				{
					yVelocity = 5f;
					bounceAmount = 1f;
				}
				else
				{
					yVelocity = 4f;
					bounceAmount = 1f;
				}
			}
		}

		public void Bounce()
		{
			// No bounce near the bottom rows, and none while one is already running (bounceAmount
			// is non-zero).
			if (Row > Pieces.NumberOfRows - 3)
			{
				return;
			}

			if (bounceAmount == 0f)
			{
				targetY = Row;
				yVelocity = 3f;
				bounceAmount = 1f;
			}
		}

		public void Expand(int numberOfRowsInColumn)
		{
			IsExpanded = true;
			// Pushes the block 10% further down: row 4 goes to 4.4.
			targetY = Row + Row * .1f;
			yVelocity = 3f;
		}

		public void Collapse(int numberOfRows)
		{
			// A flip in progress owns targetY, so collapsing is skipped.
			if (!IsFlipping)
			{
				IsExpanded = false;
				targetY = Row;
				yVelocity = -3f;
			}
		}

		public void ImmediatelyApplyShifting()
		{
			// Finishes a shift at once, with the same steps that OnUpdate takes when a shift
			// arrives.
			if (shiftTargetX.HasValue)
			{
				X = shiftTargetX.Value;
				xVelocity = 0f;
				RecalculateBoardsShipTarget();
				MoveToNextState();
				shiftTargetX = null;
				IsBeingWrapped = false;
			}
		}

		public void Store(int order, Action<IBoardPiece> storeComplete)
		{
			// An inactive or dead block ignores the call only while an animation is already
			// running.
			if (!IsActive || !IsAlive)
			{
				if (currentState.Count > 0)
					return;
			}
			if (this.Pieces == null)
				return;
			// A block that is already flying away cannot be stored.
			if ((currentState.Count > 0 && currentState.Peek() == InternalBlockState.Flying)
				|| (actualizationState.Count > 0 && actualizationState.Peek() == InternalBlockState.Flying))
				return;

			// If we have a larger than default number of columns, then stored blocks should
			// occupy four columns instead of five.
			int numColumnsToSkip = Pieces.NumberOfColumns > 5 ? 1 : 0;

			// Stored slots are two columns apart above the board. Example: with more than five
			// columns, order 0 goes to x 1 and order 1 goes to x 3.
			targetPosition = new Vector3(numColumnsToSkip + 2 * order, -2.5f, 5f);
			velocity = new Vector3(0f, -20f, 0f);
			storeCompleteHandler = storeComplete;

			actualizationState.Enqueue(InternalBlockState.Storing);
			elapsedTime = 0f;
		}

		public void Collect(bool toTheRight, Action<IBoardPiece> collectComplete)
		{
			collectCompleteHandler = collectComplete;

			// Starts without waiting for an actualization, unlike Store, Disperse, Fly and Drop.
			currentState.Enqueue(InternalBlockState.Collecting);

			startX = X;
			// The slide is always one column to the right.
			deltaX = 1f;
			elapsedTime = 0f;
		}

		public void Disperse(int order)
		{
			// Staggers the blocks. Example: with DisperseTime 0.4, order 3 waits 0.6 s.
			delay = order * settings.BlockSettings.DisperseTime / 2f;

			actualizationState.Enqueue(InternalBlockState.Dispersing);

			elapsedTime = 0f;
		}

		public void Fly()
		{
			actualizationState.Enqueue(InternalBlockState.Flying);

			elapsedTime = 0f;
		}

		public void Drop()
		{
			if (BlockType.IsFloatingBlocker())
				return;

			IsDropping = true;
			ShowMotionBlur = true;

			actualizationState.Enqueue(InternalBlockState.Dropping);
			// The block falls to near the bottom first, then flies off.
			actualizationState.Enqueue(InternalBlockState.Flying);
		}

		public void Sparkle(int order, bool isFinalShot)
		{
			if (IsThumbnail)
				return;

			// Replaces any sparkle that is running. States marked SkipFlush are not flushed here.
			if (sparkling != null && !sparkling.SkipFlush)
				sparkling.GCFlush();
			this.sparkling = PoolManager.GetNewSparkling(this, order, Pieces.SoundPlayer, isFinalShot);
			sparkling.Enter();
		}

		public void MarkAsHidden(bool isHidden)
		{
			if (BlockType.IsFloatingBlocker() || IsThumbnail)
				return;
			if (hiding != null && !hiding.SkipFlush)
				hiding.GCFlush();
			if (isHidden)
			{
				// Starts a flip animation toward hidden (true) or shown (false); either one
				// replaces a running one.
				this.hiding = PoolManager.GetNewFlipping(this, true);
				this.hiding.Enter();
			}
			else
			{
				this.hiding = PoolManager.GetNewFlipping(this, false);
				this.hiding.Enter();
			}
		}

		public void CancelSparkle()
		{
			if (sparkling != null && !sparkling.SkipFlush)
				sparkling.GCFlush();

			sparkling = null;
			ZRotation = 0f;
			ZOffset = 0f;
		}

		public void UpdateWhenPaused(float elapsedTime)
		{
			// Only the hide or show flip keeps advancing while paused.
			UpdatingHiding(elapsedTime);
		}

		public void Stutter()
		{
			// A second strike gives the running tween a new repeat count instead of starting
			// another tween.
			if (stuttering != null)
			{
				stuttering.Repeats = new Repeat(5);
			}
			else
			{
				HasJustBeenStruck = true;
				// Shakes YOffset between 0 and 0.1, with each half taking 0.05 s, yoyoing through
				// 5 repeats.
				this.stuttering = TweenFactory.Tween(0f, 0.1f, 0.05f);
				this.stuttering.Repeats = new Repeat(5);
				this.stuttering.YoYos = true;
				this.stuttering.UpdateHandler = (value) =>
				{
					YOffset = value;
				};
			}
		}

		public override bool OnCollision(IBoardPiece other)
		{
			// A missile clears the highlight only on a destroyable non-blocker; the result is true
			// for every non-blocker.
			if (other.PieceType == PieceType.Missile && !BlockType.IsBlocker() && CanBeDestroyed)
			{
				BlockHighlightType = Models.BoardPieces.BlockHighlightType.None;
			}
			return !BlockType.IsBlocker();
		}

		public override void Actualize(ActualizationType actualizationType)
		{
			base.Actualize(actualizationType);

			if (actualizationType == ActualizationType.AnyBlockRemoved ||
				actualizationType == ActualizationType.SelfBlockAdded ||
				actualizationType == ActualizationType.SelfBlockRemoved ||
				actualizationType == ActualizationType.TotalRefresh ||
				actualizationType == ActualizationType.ForceLockState)
			{
				RenderLocked = !CanBeDestroyed && IsActive && BlockType.IsSmashable();
				DisplayNumber = CountdownBlockerNumber;
			}

			if (actualizationType == ActualizationType.SelfBlockRemoved ||
				actualizationType == ActualizationType.BoardClearing ||
				actualizationType == ActualizationType.TotalRefresh)
			{
				// Captured before the transfer, so EnterState only runs when the queued animations
				// will become the head; otherwise they wait behind the running one.
				bool currentStateQueueIsEmpty = currentState.Count == 0;
				bool actualizationStateQueueIsNotEmpty = actualizationState.Count > 0;

				if (actualizationState.Count > 0)
				{
					// Freezes the drawn position first, because the animations write Y directly.
					ClearFalling();

					while (actualizationState.Count > 0)
						currentState.Enqueue(actualizationState.Dequeue());
				}

				if (currentStateQueueIsEmpty && actualizationStateQueueIsNotEmpty)
					EnterState();
			}

			if (DestroyWhenAnyOtherBoardPieceIsRemoved && actualizationType == ActualizationType.AnyBlockRemoved)
			{
				// Cleared before Destroy so this fires only once.
				DestroyWhenAnyOtherBoardPieceIsRemoved = false;
				Destroy(false);
			}

		}

		public override void GCFlush()
		{
			base.GCFlush();
			this.Pieces = null;
			this.settings = null;
			this.particles = null;
			currentState.Clear();
			actualizationState.Clear();
			if (hiding != null)
			{
				hiding.GCFlush();
				hiding = null;
			}
			if (sparkling != null)
			{
				sparkling.GCFlush();
				sparkling = null;
			}
			stuttering = null;
			this.collectCompleteHandler = null;
			this.storeCompleteHandler = null;
		}

		protected override void OnUpdate(float elapsedTime)
		{
			if (!IsAlive)
				return;

			// Flags a block that is idle and above the board in Heartbeat mode.
			if (IsAlive && IsActive && currentState.Count == 0 && !hasEncounteredError && BaseY < -1 && !IsSproutPeek && settings.MatchModeSettings.ModeType == ModeType.Heartbeat)
			{
				hasEncounteredError = true;
			}

			if (canFall)
				boardOffsetY = Pieces.GetYOffsetFor(this);

			if (canFall && targetX.HasValue)
			{
				// xTimer reaches 1 after 1/3 s, and sin(pi * t) peaks at t = 0.5, so the sway goes
				// out and back to Column.
				xTimer = Math.Min(1, xTimer + elapsedTime * 3);
				X = Column + ((float)Math.Sin(xTimer * 3.14159265) * targetX.Value);
				if (xTimer >= 1)
				{
					targetX = null;
					X = Column;
					ZOffset -= 0.1f;
				}
			}

			if (canFall && targetY.HasValue && IsFlipping)
			{
				float yDelta = yVelocity * 3f;
				float delta = yDelta * elapsedTime;
				// The flip ends as soon as the block passes targetY in its direction of travel,
				// then snaps to Row.
				if ((targetY < BaseY && yVelocity > 0f) || (targetY > BaseY && yVelocity < 0f))
				{
					targetY = null;
					base.Y = Row;
					IsFlipping = false;
				}
				else
				{
					base.Y += delta;
				}
			}
			else if (canFall && targetY.HasValue)
			{
				float delta = yVelocity * elapsedTime;
				if (targetY >= BaseY && yVelocity > 0f)
				{
					base.Y += delta;
				}
				else if (targetY < BaseY)
				{
					base.Y += delta;
					yVelocity -= 20f * elapsedTime;
				}
				else if (yVelocity < 0f)
				{
					base.Y += delta;
					if (BaseY < targetY)
					{
						base.Y = targetY.Value;
					}
					if (BaseY == targetY)
					{
						if (bounceAmount > 0f)
						{
							yVelocity = bounceAmount;
							bounceAmount = 0f;
						}
						else
						{
							yVelocity = 0f;
							targetY = null;
						}
					}
				}
			}

			if (stuttering != null)
			{
				stuttering.Update(elapsedTime);
				if (stuttering.IsFinished)
				{
					stuttering = null;
				}
			}

			UpdatingHiding(elapsedTime);

			if (!IsActive || !IsAlive)
			{
				// An inactive block moves its pending animations into the running queue here
				// without waiting for an external actualization.
				Actualize(ActualizationType.TotalRefresh);
			}
			if (currentState.Count > 0)
			{
				InternalBlockState blockState = currentState.Peek();
				switch (blockState)
				{
					case InternalBlockState.Collecting:
						{
							float delay = settings.BlockSettings.CollectionTime;
							this.elapsedTime += elapsedTime;
							// Equivalent to elapsed / CollectionTime, clamped to 0..1. Example: at
							// 0.25 s of 0.5 the block is half faded and half a column along.
							float percent = Math.Max(0, Math.Min(1, 1.0f - (delay - this.elapsedTime) / delay));
							Opacity = 1.0f - percent;
							X = startX + deltaX * percent;
							if (percent >= 1f)
							{
								MoveToNextState();
								collectCompleteHandler(this);
							}
							break;
						}
					case InternalBlockState.Storing:
						{
							var startingPosition = new Vector3(X, Y, Z);

							var deltaPosition = (targetPosition - startingPosition);
							var distanceToTravel = deltaPosition.Length;
							Vector3 acceleration;

							if (Math.Abs(distanceToTravel) < 0.005f)
							{
								acceleration = deltaPosition - velocity;
							}
							else
							{
								// The velocity is replaced outright by the desired one: 20 units
								// per second when far away, then proportional to the distance
								// within 1 unit, so the block eases in.
								var speed = 20f * (distanceToTravel / 1f);
								var actualSpeed = Math.Min(speed, 20f);


								var desiredVelocity = deltaPosition * (actualSpeed / distanceToTravel);
								acceleration = desiredVelocity - velocity;
							}
							velocity = velocity + acceleration;

							var changeInPosition = startingPosition + velocity * (float)elapsedTime;
							X = changeInPosition.X;
							Y = changeInPosition.Y;

							this.elapsedTime += elapsedTime;
							var percentComplete = (this.elapsedTime / 1f);
							// Two full turns per second, with the direction flipped for blocks
							// that started rotated.
							float angleBasedOnBlockType = -360f * 2;
							if (StartingYRotation != 0f)
								angleBasedOnBlockType = -angleBasedOnBlockType;
							ZRotation = angleBasedOnBlockType * percentComplete;
							// Ends after 1 s or on arrival; in either case it snaps to the slot
							// before calling the handler.
							if (this.elapsedTime >= 1f || distanceToTravel < 0.005f)
							{
								MoveToNextState();
								X = targetPosition.X;
								Y = targetPosition.Y;
								ZRotation = 0;
								ShowMotionBlur = false;
								storeCompleteHandler(this);
							}
							break;
						}
					case InternalBlockState.Dispersing:
						{
							if (delay > 0f)
							{
								delay -= elapsedTime;
							}
							else
							{
								this.elapsedTime += elapsedTime;
								// Sinks 16 rows per second while fading linearly, then leaves the
								// board.
								Y = Y + elapsedTime * 16f;
								Opacity = 1.0f - (this.elapsedTime / settings.BlockSettings.DisperseTime);
								ZRotation += this.elapsedTime;
								if (this.elapsedTime >= settings.BlockSettings.DisperseTime)
								{
									MoveToNextState();
									Pieces.Remove(this);
								}
							}
							break;
						}
					case InternalBlockState.Flying:
						{
							X += xVelocity * elapsedTime;
							Y = Y + yVelocity * elapsedTime;
							Z += ZVelocity * elapsedTime;
							ZRotation += 8.0f * torque * elapsedTime;
							yVelocity += YAcceleration * elapsedTime;

							this.elapsedTime += elapsedTime;
							float delay = settings.BlockSettings.DestructionTime;
							// Fades over DestructionTime while following a ballistic path, then
							// leaves the board.
							float percent = Math.Max(0, Math.Min(1, 1.0f - (delay - this.elapsedTime) / delay));
							Opacity = 1.0f - percent;
							if (percent >= 1f)
							{
								MoveToNextState();
								Pieces.Remove(this);
							}
							break;
						}
					case InternalBlockState.Dropping:
						{
							float dropVelocity = 24;
							Y = Y + dropVelocity * elapsedTime;
							if (Y >= Pieces.NumberOfRows - 2)
							{
								MoveToNextState();
							}
						}
						break;
					case InternalBlockState.Shifting:
						{
							this.elapsedTime += elapsedTime;

							// Accelerates rightward at 40 per second².
							xVelocity += 40f * elapsedTime;
							float startingX = X;
							X += xVelocity * elapsedTime;
							IsBeingWrapped = X > Pieces.NumberOfColumns - 1 && X < Pieces.NumberOfColumns;

							// A shift that does not wrap ends when it crosses the target.
							if (startingX < shiftTargetX && (shiftTargetX != null && X >= shiftTargetX))
							{
								X = shiftTargetX.Value;
								xVelocity = 0f;
								RecalculateBoardsShipTarget();
								MoveToNextState();
								shiftTargetX = null;
								IsBeingWrapped = false;
							}
							else if (X >= Pieces.NumberOfColumns)
							{
								X -= Pieces.NumberOfColumns;
								if (shiftTargetX != null && X >= shiftTargetX)
								{
									X = shiftTargetX.Value;
									xVelocity = 0f;
									MoveToNextState();
									shiftTargetX = null;
									IsBeingWrapped = false;
								}
							}
							break;
						}
				}
			}

			if (sparkling != null)
			{
				sparkling.Update(ref elapsedTime);

				if (sparkling.IsComplete)
				{
					if (!sparkling.SkipFlush)
						sparkling.GCFlush();
					sparkling = null;
				}
			}

			if (ShowMotionBlur && !IsThumbnail)
			{
				float delta = elapsedTime;

				// Fixed 1/60 s steps emit one after-image every 0.2 s however long the frame is.
				float deltaStep = 1 / 60f;
				while (delta > 0f)
				{
					elapsedTime -= deltaStep;
					delta -= deltaStep;

					timeTillNextParticle -= deltaStep;
					if (timeTillNextParticle <= 0f)
					{
						timeTillNextParticle += CalculateTimeTillNextAfterImage();

						if (particles != null)
						{
							// After-images appear in multiplayer only when the game service
							// settings allow them.
							if (settings.GameServiceSettings.AllowShotAndAfterImageParticlesInMultiplayer || !settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer)
								particles.AddBlockAfterImageParticle(BlockType, X, Y, Z - .1f, ZRotation);
						}
					}
				}
			}
		}
		protected override void OnDestroyed(bool destroyedFromShot)
		{
			if (!IsAlive)
				return;

			// A destroyed block drops any shift in progress.
			if (currentState.Count > 0 && currentState.Peek() == InternalBlockState.Shifting)
			{
				shiftTargetX = null;
				xVelocity = 0f;
				IsBeingWrapped = false;
				MoveToNextState();
			}
			BlockHighlightType = Models.BoardPieces.BlockHighlightType.None;
			if (destroyedFromShot)
			{
				ShowMotionBlur = true;
				BlockState = States.BlockState.DestroyedFromShot;
				if (ShouldEmitSparkles)
				{
					int baseRotation = RandomHelper.SharedRandom.RandomBetweenInt(0, 180);
					// Three sparkles at spread angles from one random base rotation.
					particles.AddSparkleParticle(X, Y, baseRotation + 15);
					particles.AddSparkleParticle(X, Y, baseRotation + 230);
					particles.AddSparkleParticle(X, Y, baseRotation + 90);
				}
			}
			else
			{
				BlockState = States.BlockState.DestroyedFromLoss;
				// Queued into actualizationState, so the fly-off starts on the next qualifying
				// actualization.
				Fly();
			}
		}


		protected override void OnColumnChanged(int oldColumn, int newColumn)
		{
			// Only idle blocks animate a column change. A Shifting phase is queued once while a
			// target is pending; later changes only retarget it.
			if (BlockState == States.BlockState.Idle)
			{
				if (!shiftTargetX.HasValue)
				{
					this.currentState.Enqueue(InternalBlockState.Shifting);
				}

				startX = X;
				shiftTargetX = newColumn;
			}

			RecalculateBoardsShipTarget();
		}



		private States.Sparkling sparkling;
		private IState hiding;
		private Tween stuttering;


		private void UpdatingHiding(float elapsedTime)
		{
			if (hiding != null)
			{
				hiding.Update(ref elapsedTime);

				if (hiding.IsComplete)
				{
					if (!hiding.SkipFlush)
						hiding.GCFlush();

					hiding = null;
				}
			}
		}

		private float timeTillNextParticle;
		private float CalculateTimeTillNextAfterImage()
		{
			return 1f / 5;
		}

		private bool canFall;
		/// <summary>
		/// Bakes the current board offset into the base Y and stops refreshing it, so scripted
		/// animations are not displaced.
		/// </summary>
		private void ClearFalling()
		{
			canFall = false;
			base.Y = this.Y;
			boardOffsetY = 0f;
		}

		private void MoveToNextState()
		{
			// Clearing the target drops RowShiftingSpeed to 0 and lets the next column change
			// queue a new shift.
			if (currentState.Count > 0 && currentState.Peek() == InternalBlockState.Shifting)
			{
				shiftTargetX = null;
			}
			currentState.Dequeue();
			EnterState();
		}

		private void EnterState()
		{
			if (currentState.Count > 0)
			{
				InternalBlockState blockState = currentState.Peek();
				switch (blockState)
				{
					case InternalBlockState.Storing:
						// Matches the Z of the storage slot.
						Z = 5f;
						break;
					case InternalBlockState.Flying:
						EnterFlying();
						break;

				}
				elapsedTime = 0;
			}
		}

		private void EnterFlying()
		{
			torque = RandomHelper.SharedRandom.NextDouble() > .5 ? Torque : Torque * -1;
			yVelocity = StartingYVelocity;
			// Column 0 flies right and other edge pieces fly left, each at up to XVelocity; inner
			// pieces take a random speed in -4..4.
			if (IsEdgePiece)
			{
				if (Column == 0)
				{
					xVelocity = (float)RandomHelper.SharedRandom.NextDouble() * XVelocity;
				}
				else
				{
					xVelocity = (float)RandomHelper.SharedRandom.NextDouble() * XVelocity * -1;
				}
			}
			else
			{
				xVelocity = (float)RandomHelper.SharedRandom.NextDouble() * XVelocity * 2 - XVelocity;
			}
		}
	}
}
