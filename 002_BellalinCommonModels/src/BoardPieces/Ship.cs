/*
 * A board piece for a player's character that fires missiles or duds, moves or slides between
 * columns, and plays stun, dance, fade-in and destruction animations. Constructor, Stun, Dance,
 * OnColumnChanged and OnDestroyed enqueue ShipState values. OnUpdate advances only the state at
 * the head of the queue and dequeues it when that animation ends, so queued effects play one after
 * another. Firing starts a reload timer that OnUpdate counts down, and CanFire and CanMove read
 * it. Column changes and the end of the beam's drop-in recompute the targeted block. Under some
 * board modifiers that step simulates a removal and then reverses it to preview follow-up targets.
 */
using System;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;
using System.Collections.Generic;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.BoardPieces
{
  internal class Ship : BoardPiece, IShip
  {
    public const string ShipMovementTime = "MovementTime";
    /// <summary>
    /// Stun sets three flips, one every tenth of a second, starting from opacity 0, so the ship
    /// shows as 1, 0, 1 and ends visible after about 0.3 seconds.
    /// </summary>
    private const int NumberOfFlips = 3;
    private const float TimeTillFlip = 1 / 10f;
    private const float Torque = 60f;
    /// <summary>
    /// Destruction starts with a Y velocity of -6 that this acceleration raises each second, so the
    /// Y direction reverses after about 0.2 seconds.
    /// </summary>
    private const float YAcceleration = 29.999998f;
    private const float StartingYVelocity = -6f;
    private const float XVelocity = 2f;
    private const float ZVelocity = 4f;

    private readonly IPlayer _player;
    private readonly ISettings _settings;
    private readonly ISoundPlayer _soundPlayer;
    private readonly IBoardParticleContainer _particles;
    private readonly IMissileFactory _missileFactory;
    private readonly SoundEffect _fireSound;
    private readonly SoundEffect _moveSound;
    /// <summary>
    /// Only the head state is processed each frame, and CanMove needs the queue to be empty.
    /// </summary>
    private Queue<ShipState> _currentState = new Queue<ShipState>();
    /// <summary>
    /// Seconds left before CanFire turns true again. It is set from ReloadTime on each shot and may
    /// end slightly below zero.
    /// </summary>
    private float _reloadTimer;
    /// <summary>
    /// Set just before a slide changes Column so that OnColumnChanged queues Sliding and skips the
    /// move sound. It is reset after every column change.
    /// </summary>
    private bool _isSliding;
    /// <summary>
    /// Units per second, chosen so that X reaches Column in MovementTime.
    /// </summary>
    private float _slideVelocity;
    private IBlock _targetedBlock;
    private float _timeTillNextParticle;
    private float _xVelocity;
    private float _yVelocity;
    private float _torque;
    private float _elapsedTime;
    private int _flipCount;
    private float _timeTillFlip;
    /// <summary>
    /// Non-null only from Dance until the Dancing state finishes.
    /// </summary>
    private HappyDance _dance;
    /// <summary>
    /// While set, TargetedBlockY reports this value instead of the block's position. It starts at
    /// the ship's Y and, once the guide shows, falls at 30 per second until it reaches 0 or the
    /// target.
    /// </summary>
    private float? _targetOverride;
    private float _targetOverrideDelay;
    /// <summary>
    /// Set during fade-in so the StartLevel sound plays once, on the first frame the override
    /// moves.
    /// </summary>
    private bool _isFirstRun;
    private float _timeAlive;

    /// <summary>
    /// The ship starts transparent with FadingIn queued and its guide hidden. The sound lookups
    /// throw ArgumentException for an unknown character index, so construction fails for one.
    /// </summary>
    public Ship(IPlayer player, ISettings settings, ISoundPlayer soundPlayer, int col, int row, IBoard pieces, IBoardParticleContainer particles, IMissileFactory missileFactory, int characterIndex, bool showPuzzleGuide, bool isThumbnail)
      : base(col, row, false, pieces, PieceType.Ship)
    {
      _player = player;
      _settings = settings;
      _soundPlayer = soundPlayer;
      _particles = particles;
      _missileFactory = missileFactory;
      Opacity = 0;
      CharacterIndex = characterIndex;
      ShipGuide = new ShipGuide(_settings.ShipSettings.FadeInTime);
      _currentState.Enqueue(ShipState.FadingIn);
      Y += .0695f;

      if (isThumbnail) {
         Y -= 0.5f;
      }

      _fireSound = CalculateFireSounds(characterIndex);
      _moveSound = CalculateMoveSound(characterIndex);
      IsVisible = true;
      ShipGuide.ShowGuide = false;
      ShowPuzzleGuide = showPuzzleGuide;
      IsThumbnail = isThumbnail;

      // The beam starts at the ship itself and later drops toward its target.
      _targetOverride = Y;
      _targetOverrideDelay = 0;
    }

    public bool IsVisible { get; set; }

    public float NumberOfShotsPerFire { get; set; }

    /// <summary>
    /// X must lie within 0.0005 of Column, so a ship still animating a move cannot start another.
    /// </summary>
    public bool CanMove { get { return !IsStunned && Math.Abs(Column - X) < 0.0005f && CanFire && _currentState.Count == 0; } }
    public bool CanFire { get { return !IsStunned && _reloadTimer <= 0; } }

    public IBlock TargetedBlock { get { return _targetedBlock; } }
    public IBlock DoubleShotTargetedBlock { get; private set; }
    /// <summary>
    /// Priority is the override, then the target's Y plus YOffset clamped to at least -1, then -1.
    /// For example, a block at -1.3 reports -1.
    /// </summary>
    public float TargetedBlockY {
      get {
        if (_targetOverride.HasValue) return _targetOverride.Value;

        if (_targetedBlock != null) {
          return Math.Max(-1f, _targetedBlock.Y + _targetedBlock.YOffset);
        }

        return -1;
      }
    }
    public IShipGuide ShipGuide { get; private set; }
    public CharacterAnimationState AnimationState { get; set; }

    public int CharacterIndex { get; private set; }
    public bool IsStunned { get; set; }
    public bool HideGuide { get; set; }
    public bool ShowPuzzleGuide { get; private set; }
    public bool HasFiredFinalShot { get; set; }

    public SoundEffect FireSound { get { return _fireSound; } }
    public bool IsDancing { get { return _dance != null; } }
    /// <summary>
    /// Scales with shots per fire: a reload setting of 0.2 and 2 shots gives 0.4 seconds.
    /// NumberOfShotsPerFire stays 0 until assigned, which gives a reload time of 0.
    /// </summary>
    public float ReloadTime { get { return _settings.ShipSettings.ReloadTime * NumberOfShotsPerFire; } }


    /// <summary>
    /// Casts the index to AvatarType. Any value without a case throws ArgumentException.
    /// </summary>
    public static SoundEffect CalculateMoveSound(int characterIndex) {
      switch ((AvatarType)characterIndex) {
        case AvatarType.GoblinKing:
          return SoundEffect.GoblinKingMoves;
        case AvatarType.LichKing:
          return SoundEffect.LichKingMoves;
        case AvatarType.JungleKing:
          return SoundEffect.JungleKingMoves;
        case AvatarType.SausageKing:
          return SoundEffect.SausageKingMoves;
        case AvatarType.QueenBee:
          return SoundEffect.QueenBeeMoves;
        case AvatarType.QueenOfTheNile:
          return SoundEffect.NileQueenMoves;
        case AvatarType.SeaQueen:
          return SoundEffect.SeaQueenMoves;
        case AvatarType.SnowQueen:
          return SoundEffect.IceQueenMoves;
        case AvatarType.DancingQueen:
          return SoundEffect.DancingQueenMoves;
        case AvatarType.HomecomingKing:
          return SoundEffect.HomecomingKingMoves;
        case AvatarType.QueenOfHearts:
          return SoundEffect.QueenOfHeartsMoves;
        case AvatarType.TheKing:
          return SoundEffect.TheKingMoves;

        case AvatarType.GrayBlob:
          return SoundEffect.GrayBlobMoves;

        default: throw new ArgumentException();
      }
    }
    /// <summary>
    /// A final shot plays LastShotFired instead of the character's sound. The missile aims at the
    /// piece's Row, or at TargetedBlockY truncated to int when the piece is null. It joins the
    /// board's pieces, the session stat is incremented and reload starts.
    /// </summary>
    public void FireWeapon(IBoardPiece boardPieceToDestroy, bool isFinalShot) {
      AnimationState = CharacterAnimationState.JustShot;
      if (isFinalShot) {
        _soundPlayer.Play(SoundEffect.LastShotFired);
      }
      else {
        _soundPlayer.Play(_fireSound);
      }
      var missileColorMask = MissileColorConverter.GetNextMissileColorMask(boardPieceToDestroy as IBlock, ShipGuide.GuideColorMask);
      var missile = _missileFactory.CreateMissile(Column, Row, missileColorMask, boardPieceToDestroy, boardPieceToDestroy == null ? (int)TargetedBlockY : boardPieceToDestroy.Row, IsThumbnail, _player, isFinalShot);
      Pieces.Add(missile);
      _player.Stats.Increment(StatType.MissilesFiredInSession);
      _reloadTimer = ReloadTime;
    }

    /// <summary>
    /// Works like FireWeapon, but it always plays the character sound, always aims at
    /// TargetedBlockY and builds a dud coloured with the guide's mask.
    /// </summary>
    public void MisfireWeapon(IBoardPiece boardPieceToDestroy) {
      AnimationState = CharacterAnimationState.JustShot;
      _soundPlayer.Play(_fireSound);

      var missile = _missileFactory.CreateDud(Column, Row, ShipGuide.GuideColorMask, boardPieceToDestroy, (int)TargetedBlockY);
      Pieces.Add(missile);
      _player.Stats.Increment(StatType.MissilesFiredInSession);
      _reloadTimer = ReloadTime;
    }
    /// <summary>
    /// The dance is built and entered at once, but its Update runs only when Dancing reaches the
    /// head of the queue. Each step lasts DanceTime divided by DanceSteps, for example 2 seconds
    /// over 8 steps gives 0.25.
    /// </summary>
    public void Dance(int numberOfColumns, int numberOfRows) {
      _currentState.Enqueue(ShipState.Dancing);

      _dance = new HappyDance(this, numberOfColumns, numberOfRows, _settings.ShipSettings.DanceSteps, _settings.ShipSettings.DanceTime / _settings.ShipSettings.DanceSteps);
      _dance.Enter();
    }
    /// <summary>
    /// The flag is set before Column is assigned so that OnColumnChanged, when it handles this
    /// change, treats it as a slide.
    /// </summary>
    public void SlideLeft() {
      _soundPlayer.Play(SoundEffect.SlideLeft);
      _isSliding = true;
      Column = 0;
    }

    public void SlideRight() {
      _soundPlayer.Play(SoundEffect.SlideRight);
      _isSliding = true;
      Column = Pieces.NumberOfColumns - 1;
    }

    public void RecalculateTargetedBlock() {
      CalculateBlockToAttack();
    }
    /// <summary>
    /// IsStunned blocks CanFire and CanMove until the Stunned state's flips run out in OnUpdate.
    /// </summary>
    public void Stun() {
      _currentState.Enqueue(ShipState.Stunned);
      _flipCount = NumberOfFlips;
      _timeTillFlip = TimeTillFlip;
      IsStunned = true;
      Opacity = 0;
    }

    public void PulseGuide() {
      ShipGuide.ShouldPulse = true;
    }

    /// <summary>
    /// The guide is hidden and every highlight is cleared before the ship flies off. A ship in
    /// column 0 drifts toward positive X and other edge ships toward negative X. Inner ships get an
    /// X velocity in [-2, 2): a random 0.25 gives 0.25 × 4 − 2 = −1.
    /// </summary>
    protected override void OnDestroyed(bool destroyedFromShot) {
      ShipGuide.ShowGuide = false;
      ShipGuide.GuideColorMask = 255;
      ShipGuide.DoubleShotSecondaryGuideColorMask = 255;
      ClearTargetedBlocks();
      _currentState.Enqueue(ShipState.Flying);
      _torque = RandomHelper.SharedRandom.NextDouble() > 0.5 ? Torque : -Torque;
      _yVelocity = StartingYVelocity;
      if (IsEdgePiece) {
        if (Column == 0)
          _xVelocity = (float)RandomHelper.SharedRandom.NextDouble() * XVelocity;
        else
          _xVelocity = (float)RandomHelper.SharedRandom.NextDouble() * -XVelocity;
      }
      else {
        _xVelocity = ((float)RandomHelper.SharedRandom.NextDouble() * XVelocity * 2) - XVelocity;
      }
    }

    /// <summary>
    /// Each frame the guide and reload timer update first, then the beam override, then the head
    /// state of the queue.
    /// </summary>
    protected override void OnUpdate(float elapsedTime) {
      ShipGuide.Update(elapsedTime);

      if (_reloadTimer > 0) {
        _reloadTimer -= elapsedTime;
      }

      //We want to wait two seconds before putting us in the target position so
      //when the board comes up the beam doesn't start immediately.
      _timeAlive += elapsedTime;
      // A live ship still below full opacity gains one unit per second, and any pending override
      // is dropped so the beam points at the block.
      if (IsAlive && _timeAlive > 2 && Opacity < 1) {
        Opacity = Math.Min(1, Opacity + elapsedTime);

        if (_targetOverride.HasValue) {
          _targetOverride = null;
        }
      }

      // While fade-in is at the head, the guide's override does not advance.
      var IsHiddenBeingDestroyed = _currentState.Count > 0 && _currentState.Peek() == ShipState.FadingIn;
      if (!IsHiddenBeingDestroyed) {

        if (!HideGuide && ShipGuide.ShowGuide) {
          // Any delay must run out before the override starts falling.
          if (_targetOverrideDelay > 0) {
            _targetOverrideDelay -= elapsedTime;
          }
          else if (_targetOverride.HasValue) {
            if (_isFirstRun) {
              _isFirstRun = false;
              _soundPlayer.Play(SoundEffect.StartLevel);
            }

            _targetOverride -= elapsedTime * 30;

            // When the override reaches 0 or drops 0.1 below the target's Y, it is cleared and the
            // target is computed fresh.
            if (_targetOverride <= 0 || (_targetedBlock != null && _targetOverride <= _targetedBlock.Y - TimeTillFlip)) {
              _targetOverride = null;
              RecalculateTargetedBlock();
            }
          }
        }
      }

      if (_currentState.Count > 0) {
        switch (_currentState.Peek()) {
          case ShipState.FadingIn:
            _isFirstRun = true;
            // Opacity rises by 1/FadeInTime per second, so a FadeInTime of 0.5 reaches full
            // opacity in half a second. The state then ends and the character shows its JustShot
            // animation.
            Opacity = Math.Min(1, Opacity + elapsedTime * (1f / _settings.ShipSettings.FadeInTime));

            if (Opacity >= 1f) {
              _currentState.Dequeue();
              AnimationState = CharacterAnimationState.JustShot;
            }
            break;
          // Motion advances in whole steps of the after-image interval until this frame's time is
          // used up or X is within 0.0005 of Column. An after-image is emitted whenever the
          // particle timer expires, except for thumbnails or in multiplayer without the allowing
          // setting.
          case ShipState.Sliding:
          case ShipState.Moving:
            var currentTimeElapsed = elapsedTime;
            var TimeTillNextAfterImage = CalculateTimeTillNextAfterImage();
            while (currentTimeElapsed > 0 && Math.Abs(X - Column) > 0.0005f) {
              elapsedTime -= TimeTillNextAfterImage;
              currentTimeElapsed -= TimeTillNextAfterImage;
              _timeTillNextParticle -= TimeTillNextAfterImage;
              X += (float)(_slideVelocity * TimeTillNextAfterImage);

              if (_timeTillNextParticle <= 0) {
                _timeTillNextParticle += CalculateTimeTillNextAfterImage();
                if (_particles != null && !IsThumbnail) {
                  if (_settings.GameServiceSettings.AllowShotAndAfterImageParticlesInMultiplayer || !_settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer) {
                    _particles.AddAfterImageParticle(CharacterIndex, X, Y, Z - TimeTillFlip, ZRotation, .5f);
                  }
                }
              }
            }

            if (Math.Abs(X - Column) <= 0.0005f) {
              _currentState.Dequeue();
            }
            break;
          // Destruction moves along a simple arc while spinning. Opacity falls linearly as elapsed
          // time over DestructionTime, so with DestructionTime 1 the ship is at 0.75 after 0.25
          // seconds. At full shrink it removes itself from the board.
          case ShipState.Flying:
            X += _xVelocity * elapsedTime;
            Y += _yVelocity * elapsedTime;
            Z += ZVelocity * elapsedTime;
            ZRotation += 8f * _torque * elapsedTime;
            _yVelocity += YAcceleration * elapsedTime;
            _elapsedTime += elapsedTime;

            var age = _settings.ShipSettings.DestructionTime;
            var shrink = Math.Max(0f, Math.Min(1f, 1f - ((age - _elapsedTime) / _settings.ShipSettings.DestructionTime)));
            Opacity = 1 - shrink;

            if (shrink >= 1f) {
              _currentState.Dequeue();
              Pieces.Remove(this);
            }
            break;
          // The loop lets one long frame apply several flips.
          case ShipState.Stunned:
            _timeTillFlip -= elapsedTime;
            while (_timeTillFlip <= 0) {
              _timeTillFlip += TimeTillFlip;
              Opacity = Opacity >= 1 ? 0 : 1;
              _flipCount--;
              if (_flipCount == 0) {
                IsStunned = false;
                _currentState.Dequeue();
              }
            }
            break;
          // The dance may consume elapsed time through the ref argument. When it finishes it is
          // released and the state ends.
          case ShipState.Dancing:
            _dance.Update(ref elapsedTime);
            if (_dance.IsComplete) {
              _dance.GCFlush();
              _dance = null;
              _currentState.Dequeue();
            }
            break;
        }
      }
    }

    /// <summary>
    /// Movement is only animated when the new Column is on the board. Two dust particles appear
    /// half a column ahead in the direction of travel. The target is recomputed for every change,
    /// including out-of-range ones.
    /// </summary>
    protected override void OnColumnChanged(int oldColumn, int newColumn) {
      if (!_isSliding) {
        _soundPlayer.Play(_moveSound);
      }

      if (Column >= 0 && Column < Pieces.NumberOfColumns) {
        var offset = oldColumn < newColumn ? 0.5f : -0.5f;
        _currentState.Enqueue(_isSliding ? ShipState.Sliding : ShipState.Moving);
        _slideVelocity = (Column - X) / _settings.ShipSettings.MovementTime;

        for (var count = 0; count < 2; count++) {
          if (!IsThumbnail) {
            _particles.AddDustParticle(X + offset, Y + .4f, oldColumn < newColumn);
          }
        }
      }
      _isSliding = false;

      CalculateBlockToAttack();
    }


    /// <summary>
    /// Cast mapping to each character's firing sound. An unknown index throws ArgumentException.
    /// </summary>
    private SoundEffect CalculateFireSounds(int characterIndex) {
      switch ((AvatarType)characterIndex) {
        case AvatarType.GoblinKing:
          return SoundEffect.GoblinFireWeapon;
        case AvatarType.LichKing:
          return SoundEffect.LichFireWeapon;
        case AvatarType.JungleKing:
          return SoundEffect.JungleFireWeapon;
        case AvatarType.SausageKing:
          return SoundEffect.SausageFireWeapon;
        case AvatarType.QueenBee:
          return SoundEffect.QueenBeeFireWeapon;
        case AvatarType.QueenOfTheNile:
          return SoundEffect.QueenOfTheNileFireWeapon;
        case AvatarType.SeaQueen:
          return SoundEffect.SeaQueenFireWeapon;
        case AvatarType.SnowQueen:
          return SoundEffect.SnowQueenFireWeapon;
        case AvatarType.DancingQueen:
          return SoundEffect.DancingQueenFireWeapon;
        case AvatarType.HomecomingKing:
          return SoundEffect.HomecomingKingFireWeapon;
        case AvatarType.QueenOfHearts:
          return SoundEffect.QueenOfHeartsFireWeapon;
        case AvatarType.TheKing:
          return SoundEffect.TheKingFireWeapon;

        case AvatarType.GrayBlob:
          return SoundEffect.GrayBlobFireWeapon;

        default: throw new ArgumentException();
      }
    }
    /// <summary>
    /// This is skipped for touch input, while the guide is hidden, or after the final shot. The
    /// target is the live, active, non-pass-through Block with the highest Row whose DisplayColumn
    /// matches. Max starts at -1, so row 0 qualifies. Smashability of the previous target is
    /// captured before ClearTargetedBlocks drops it.
    /// </summary>
    private void CalculateBlockToAttack() {
      var wasTargetedBlockNotSmashable = _targetedBlock == null || !_targetedBlock.BlockType.IsSmashable();

      ClearTargetedBlocks();
      if (_player.LocalController.PlatformInputType != PlatformType.Touch
        && ShipGuide.ShowGuide
        && !HasFiredFinalShot) {

        IBoardPiece topMostBlock = null;
        var max = -1;
        foreach (var block in Pieces.Pieces) {
          if (block.DisplayColumn == Column
            && block.Row > max
            && block.IsAlive && block.IsActive
            && block.PieceType == PieceType.Block && !block.RenderAsPassThrough) {
            topMostBlock = block;
            max = block.Row;
          }
        }
        DoubleShotTargetedBlock = null;
        if (topMostBlock != null) {
          _targetedBlock = topMostBlock as IBlock;
          _targetedBlock.BlockHighlightType = BlockHighlightType.Standard;

          // The second target is previewed only while no missile is on the board. The removal of
          // the column's top block is simulated, the new top becomes the linked second highlight,
          // and ReverseBoardAlterations then restores the board.
          if (Pieces.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot)) {
            var hasMissileOnScreen = false;
            foreach (var piece in Pieces.Pieces) {
              if (piece.PieceType == PieceType.Missile) {
                hasMissileOnScreen = true;
                break;
              }
            }
            if (!hasMissileOnScreen) {
              IBlock blockAtTop = null;
              for (var row = Pieces.Columns[Column].Count - 1; row >= 0; row--) {
                if (!Pieces.Columns[Column][row].IsPassThrough) {
                  blockAtTop = Pieces.Columns[Column][row];
                  break;
                }
              }

              if (blockAtTop != null && blockAtTop.CanBeDestroyed) {
                var boardAlterations = new List<BoardAlteration>();
                var patternMatch = new PatternMatch(Pieces, true, this, null, null);
                BlockType? moveDownBlock = null;
                var numberOfModifications = 0;
                IBlock movedSnackBlock = null;
                Pieces.OnRemovingFromColumn(true, null, Column, ref patternMatch, ref moveDownBlock, ref numberOfModifications, boardAlterations, ref movedSnackBlock);

                blockAtTop = null;
                for (var row = Pieces.Columns[Column].Count - 1; row >= 0; row--) {
                  if (!Pieces.Columns[Column][row].IsPassThrough) {
                    blockAtTop = Pieces.Columns[Column][row];
                    break;
                  }
                }

                if (blockAtTop != null) {
                  DoubleShotTargetedBlock = blockAtTop;
                  blockAtTop.BlockHighlightType = BlockHighlightType.ConnectedWithAboveBlock;
                  _targetedBlock.BlockHighlightType = BlockHighlightType.ConnectedWithBelowBlock;
                }
                Pieces.ReverseBoardAlterations(patternMatch, boardAlterations);
              }
            }
          }
        }

        // The removal is simulated so that each block's WillRenderAsPassThrough copies its
        // post-removal IsPassThrough. These flags are written before the reversal, so they keep
        // the preview. The target itself never renders as pass-through, and on every third shot it
        // bounces when it was pass-through or the previous target was absent or not smashable.
        if (Pieces.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough)) {
          if (topMostBlock != null && topMostBlock.CanBeDestroyed) {
            var boardAlterations = new List<BoardAlteration>();
            var patternMatch = new PatternMatch(Pieces, true, this, null, null);
            BlockType? moveDownBlock = null;
            var numberOfModifications = 0;
            IBlock movedSnackBlock = null;
            Pieces.OnRemovingFromColumn(true, null, Column, ref patternMatch, ref moveDownBlock, ref numberOfModifications, boardAlterations, ref movedSnackBlock);

            var targetedBlockIsPassThrough = _targetedBlock.WillRenderAsPassThrough;
            for (var c = 0; c < Pieces.NumberOfColumns; c++) {
              for (var r = Pieces.Columns[c].Count - 1; r >= 0; r--) {
                  Pieces.Columns[c][r].WillRenderAsPassThrough = Pieces.Columns[c][r].IsPassThrough;
              }
            }

            _targetedBlock.WillRenderAsPassThrough = false;

            if ((targetedBlockIsPassThrough || wasTargetedBlockNotSmashable) && Pieces.CurrentShot % 3 == 0) {
              _targetedBlock.Bounce();
            }

            Pieces.ReverseBoardAlterations(patternMatch, boardAlterations);
          }
          else {
            for (var c = 0; c < Pieces.NumberOfColumns; c++) {
              for (var r = Pieces.Columns[c].Count - 1; r >= 0; r--) {
                Pieces.Columns[c][r].WillRenderAsPassThrough = false;
              }
            }
          }
        }
      }
    }
    /// <summary>
    /// Highlights are cleared on every block on the board, not only the previous target.
    /// </summary>
    private void ClearTargetedBlocks() {
      _targetedBlock = null;

      foreach (var block in Pieces.Pieces) {
        if (block.PieceType == PieceType.Block) {
          (block as IBlock).BlockHighlightType = BlockHighlightType.None;
        }
      }
    }
    /// <summary>
    /// Sliding uses a fifth of MovementTime and moving uses half. With MovementTime 0.1 that is
    /// 0.02 versus 0.05, so slides leave denser after-images.
    /// </summary>
    private float CalculateTimeTillNextAfterImage() {
      if (_currentState.Count > 0 && _currentState.Peek() == ShipState.Sliding) {
        return _settings.ShipSettings.MovementTime / 5f;
      }
      return _settings.ShipSettings.MovementTime / 2f;
    }
    private enum ShipState
    {
      FadingIn,
      Sliding,
      Flying,
      Stunned,
      Dancing,
      Moving,
    }
  }
}
