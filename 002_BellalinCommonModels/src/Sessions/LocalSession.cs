/*
 * Runs a session whose players all share one device. It builds the player slots from the connected
 * controllers and the match settings, gates the move from lobby to game, and turns round and game
 * events into RoundChange and MatchAction notifications. The constructor fills the shared players
 * list through GeneratePlayers, and a PlayerControllerHintWatcher reads that same list to refresh
 * controller hints whenever slots, profiles or connected controllers change. Update advances a
 * local tick each frame and starts the game by itself once CanStart holds. After that, the caller
 * reports LocalRoundStarted, LocalRoundEnded and LocalGameEnded, and ReturnToLobby unreadies the
 * humans for another game. PuzzleOver actions get the next puzzle id attached here, which grows
 * and trims the puzzle list kept in settings.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using System;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Sessions
{
  public class LocalSession : ISession
  {
    /// <summary>
    /// GeneratePlayers never removes this avatar index from the shuffled pool when a human host
    /// uses it, so bots can draw the same index as the host.
    /// </summary>
    private const int LuckyAvatarIndex = 12;

    private readonly IInputManager inputManager;

    private readonly INotificationFactory notificationFactory;
    private readonly INotificationManager notificationManager;

    private readonly IPlayerFactory playerFactory;
    private readonly IPlayerProfileFactory profileFactory;
    private readonly List<IPlayer> players;

    private readonly IPuzzleModeFactory puzzleModeFactory;
    private readonly ISettings settings;

    private readonly PlayerControllerHintWatcher playerControllerHintWatcher;
    private readonly RandomHelper randomHelper;

    /// <summary>
    /// Identifies the host. GeneratePlayers replaces it when it is NullController and a controller
    /// is connected, and EnsureHost replaces it when no Local player holds it.
    /// </summary>
    private IController hostController;

    private IPlayer host;

    /// <summary>
    /// Cached targeter and the setting type it was built for; the SimulationTargeter getter
    /// rebuilds both together when the setting changes.
    /// </summary>
    private ISimulationTargeter simulationTargeter;
    private SimulationTargeterType simulationTargeterType;

    /// <summary>
    /// Counts Update calls since the last LocalRoundStarted and is copied into every profile's
    /// LastTick.
    /// </summary>
    private uint localTick;
    /// <summary>
    /// While true, a profile change during a game counts from the next round. It is set from
    /// WaitToJoin when a round starts and cleared by UpdateRoundId.
    /// </summary>
    private bool playersLockedForRound;

    public LocalSession(IController hostController, IInputManager inputManager, INotificationFactory notificationFactory,
      INotificationManager notificationManager, IPlayerFactory playerFactory, IPlayerProfileFactory profileFactory,
      IPuzzleModeFactory puzzleModeFactory, ISettings settings)
    {
      this.hostController = hostController;
      this.inputManager = inputManager;
      this.notificationFactory = notificationFactory;
      this.notificationManager = notificationManager;
      this.playerFactory = playerFactory;
      this.profileFactory = profileFactory;
      players = new List<IPlayer>();
      this.puzzleModeFactory = puzzleModeFactory;
      this.settings = settings;

      // This is to listen for controllers hotplugged during the game and inform in the Lobby that they can join
      playerControllerHintWatcher = new PlayerControllerHintWatcher(inputManager, players,
        settings.MatchPlayerSettings.JoinInProgressSupported(profileFactory.ProfileManager.PrimaryProfile));
      randomHelper = new RandomHelper();
      SessionState = SessionState.InLobby;
      // Must run after the watcher exists, because GeneratePlayers ends by refreshing its hints.
      // The watcher holds this same list instance, so it sees the players added here.
      GeneratePlayers();
    }

    public event EventHandler<MatchActionEventArgs> MatchAction;

    public event EventHandler<RoundChangeEventArgs> RoundChange;

    public AvatarType? ActiveAvatar { get; private set; }

    public bool CanStart
    {
      get
      {
        // Only the lobby can start a game; after a game, ReturnToLobby must run before CanStart
        // can become true again.
        if (SessionState != SessionState.InLobby)
        {
          return false;
        }

        int playerCount = 0;
        bool allPlayersReady = true;

        // Only human and robot slots are counted, so open or closed slots neither count nor block.
        // Stopping at the first unready player leaves playerCount short, but the result is false
        // anyway. Example: with min 2 and max 4, one ready human and one ready bot give a count of
        // 2 and true.
        foreach (IPlayer player in Players)
        {
          if (player.PlayerType.IsHumanOrRobot())
          {
            playerCount++;
            if (player.PlayerState != PlayerState.Ready)
            {
              allPlayersReady = false;
              break;
            }
          }
        }
        
        return playerCount >= settings.MatchPlayerSettings.MinPlayers &&
          playerCount <= settings.MatchPlayerSettings.MaxPlayers && allPlayersReady;
      }
    }

    public int CurrentRound { get; private set; }

    public int HandicapFloor { get; private set; }

    public bool HasGameStarted { get; private set; }

    public IPlayer Host
    {
      get
      {
        // Reading Host can reassign both host and hostController through EnsureHost; the setter
        // stores the value without that check.
        EnsureHost();
        return host;
      }

      set
      {
        host = value;
      }
    }

    public IPlayer LastWinner { get; private set; }

    /// <summary>
    /// Counts post-game as lobby, unlike CanStart and MoveSimulation, which accept only InLobby.
    /// </summary>
    public bool InLobby => SessionState == SessionState.InLobby || SessionState == SessionState.InPostGame;
    public bool InMenu { get; set; }

    /// <summary>
    /// Members that only matter online return fixed local answers: connected, host, private, an
    /// empty id and no open slots. Their setters throw NotSupportedException.
    /// </summary>
    public bool IsLocal => true;

    public bool IsLocalPlayerHost => true;

    public bool IsSessionConnected => true;

    public SessionId SessionId => SessionId.Empty;

    public SessionPrivacy SessionPrivacy
    {
      get
      {
        return SessionPrivacy.Private;
      }
      set
      {
        throw new NotSupportedException();
      }
    }

    public SessionState SessionState { get; private set; }

    public int ErrorCode { get; private set; }

    public string ErrorMessage { get; private set; }

    public bool FinishedEarly { get; private set; }

    public bool ShouldPromptBeforeLeaving
    {
      get
      {
        // Prompts only during a single-player, non-story game, and only once the host has played
        // at least the configured number of matches in the round. It reads the host field
        // directly, so EnsureHost does not run here.
        return SessionState == SessionState.InGame &&
          !settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer &&
          !settings.MatchModeSettings.ModeType.IsStoryMode() &&
          host.Stats.Get(StatType.MatchesInRound) >= settings.MatchSettings.ConfirmRestartIfMoreMatches;
      }
    }

    public bool ShowStatsPostGame { get; private set; }

    public bool TreatBotSlotsAsClosed
    {
      get
      {
        return false;
      }
      set
      {
        throw new NotSupportedException();
      }
    }

    public int NumberOfOpenSlots => 0;

    public List<IPlayer> Players => players;

    public ISimulationTargeter SimulationTargeter
    {
      get
      {
        // Built lazily: the first read creates a targeter from the current settings, and so does
        // any later read after MatchModeSettings.SimulationTargeterType has changed.
        if(simulationTargeter == null || simulationTargeterType != settings.MatchModeSettings.SimulationTargeterType)
        {
          simulationTargeterType = settings.MatchModeSettings.SimulationTargeterType;
          simulationTargeter = SimulationTargeterFactory.GetSimulationTargeter(settings);
        }
        return simulationTargeter;
      }
    }

    public int MaxPlayers => settings.MatchPlayerSettings.MaxPlayers;

    public void Dispose()
    {
      // Detaches the watcher from the input manager, then unhooks each player's ProfileChanged
      // handler before disposing the players in the list.
      playerControllerHintWatcher.Dispose();

      foreach(IPlayer player in players)
      {
        player.ProfileChanged -= OnPlayerProfileChanged;
        player.Dispose();
      }
    }

    /// <summary>
    /// Puts a newly pressed controller into a slot and returns true only if a player was switched
    /// to local control with it. It returns false when join-in-progress is off or when the
    /// controller already drives a human. Replacement order is the first None slot, then the
    /// non-human player whose LocalController is this controller, then the first robot.
    /// </summary>
    public bool AddLocalPlayer(IController controller)
    {
      bool playerWasAdded = false;

      // No join-in-progress so we bail early.
      if (!settings.MatchModeSettings.MatchPlayerSettings.JoinInProgressSupported(profileFactory.ProfileManager.PrimaryProfile))
      {
        return playerWasAdded;
      }

      // Is it an existing player?
      IPlayer currentPlayer = null;
      for (int i = 0; i < Players.Count; i++)
      {
        if (players[i].LocalController.Equals(controller))
        {
          currentPlayer = players[i];
          break;
        }
      }

      // It's a human player that's already here so bail.
      if (currentPlayer != null && currentPlayer.IsHuman)
      {
        return playerWasAdded;
      }
      
      // Look for a closed player to replace if there is one.
      IPlayer playerToReplace = null;
      for (int i = 0; i < Players.Count; i++)
      {
        if (Players[i].PlayerType == PlayerType.None)
        {
          playerToReplace = Players[i];
          break;
        }
      }

      // If there wasn't a closed player exchange it for a CPU player
      if (playerToReplace == null)
      {
        // A player already holding this controller is chosen ahead of the first-robot search.
        if (currentPlayer != null)
        {
          // No closed player to replace but a current bot player already in the game?
          playerToReplace = currentPlayer;
        }
        else
        {
          // Grab the first CPU player to use.
          for (int i = 0; i < Players.Count; i++)
          {
            if (Players[i].IsRobot)
            {
              playerToReplace = Players[i];
              break;
            }
          }
        }
      }

      if (playerToReplace != null)
      {
        // With this expo setting, a join made while no human is present resets every other
        // player's match stats and puzzle, so all boards restart together. The flag
        // robotsHaveBeenPlaying becomes true when any human is found, and that skips the reset.
        if(playerToReplace.IsRobot && settings.ExpoSettings.ClearAllBotStatsAndBoardsIfOnePlayerJoinsOverAllBotsPlaying)
        {
          bool robotsHaveBeenPlaying = false;
          foreach (IPlayer player in Players)
          {
            if(player.IsHuman)
            {
              robotsHaveBeenPlaying = true;
              break;
            }            
          }
          if(!robotsHaveBeenPlaying)
          {
            foreach(IPlayer player in Players)
            {
              if(player != playerToReplace)
              {
                player.Stats.ResetMatchStats();
                player.TakeAction(0, ActionType.ResetPuzzle, false);
              }
            }
          }
        }
        // The chosen slot is converted in place, so its position in the list is kept.
        playerToReplace.MakeLocal(null, controller);
        playerWasAdded = true;
      }

      return playerWasAdded;
    }

    public void AdvanceTick(uint tick, PlayerId playerId)
    {
      // Nothing to do, I did the move already
    }

    /// <summary>
    /// Passes match actions straight to MatchAction subscribers, except PuzzleOver, which is
    /// rebuilt with a puzzle number and the next puzzle id. AllPuzzleIds holds the ids from
    /// PuzzleFloor onward, so row r maps to index r - PuzzleFloor. A row one past the end makes
    /// AddPuzzleSegment append a new id.
    /// </summary>
    public void EnqueueMatchAction(MatchAction matchAction)
    {
      MatchAction matchActionToUse = matchAction;

      if (matchAction.MatchActionType == MatchActionType.PuzzleOver)
      {
        // Player 1 is always the generator.
        int rowsInRound = matchAction.TargetPlayer.Stats.Get(StatType.RowsInRound) + 2;
        // Example: after the TugOfWar setup, PuzzleFloor is 0 and there are two ids. RowsInRound 0
        // gives 2, which equals 0 + 2, so a third id is generated. With four ids and floor 0,
        // RowsInRound 1 gives 3 and reads index 3.
        int puzzleNumber = rowsInRound;
        int nextPuzzleId;

        if (rowsInRound == settings.PuzzleSettings.PuzzleFloor + settings.PuzzleSettings.AllPuzzleIds.Count)
        {
          nextPuzzleId = AddPuzzleSegment();
        }
        else
        {
          nextPuzzleId = settings.PuzzleSettings.AllPuzzleIds[(rowsInRound - settings.PuzzleSettings.PuzzleFloor)];
        }

        // The lowest SegmentsClearedInRound among profiled human or robot slots. It stays
        // int.MaxValue when none qualify, and that skips the cleanup.
        int minSegmentsInPuzzle = int.MaxValue;
        foreach(IPlayer player in players)
        {
          if(player.Profile != null && player.PlayerTypeForDisplay.IsHumanOrRobot())
          {
            minSegmentsInPuzzle = Math.Min(minSegmentsInPuzzle, player.Stats.Get(StatType.SegmentsClearedInRound));
          }
        }

        // cleanup old puzzles
        if (settings.PuzzleSettings.PuzzleFloor < minSegmentsInPuzzle && minSegmentsInPuzzle != int.MaxValue)
        {
          // removes the old segments from the list
          int removeCount = minSegmentsInPuzzle - settings.PuzzleSettings.PuzzleFloor;

          // in case the list is not big enough don't lose track of the difficulty progression
          // so make sure that the minimum amount of segments is >= 2.
          int remainingPuzzles = settings.PuzzleSettings.AllPuzzleIds.Count - removeCount;
          // Example: five ids, floor 0 and a minimum of 4 give removeCount 4 and one remaining, so
          // removeCount drops to 3. Three ids are removed, the floor becomes 3 and two ids remain.
          // Raising the floor by the removed count keeps the row-to-index mapping unchanged.
          if (remainingPuzzles < 2)
          {
            removeCount = removeCount - (2 - remainingPuzzles);
          }
          if (removeCount > 0)
          {
            settings.PuzzleSettings.AllPuzzleIds.RemoveRange(0, removeCount);
            settings.PuzzleSettings.PuzzleFloor = settings.PuzzleSettings.PuzzleFloor + removeCount;
          }
        }

        // For PuzzleOver, subscribers receive this new action carrying puzzleNumber and
        // nextPuzzleId instead of the received one.
        matchActionToUse = new MatchAction(matchAction.MatchActionType, matchAction.Tick, matchAction.GameState, matchAction.Scores,
          matchAction.SourcePlayer, matchAction.TargetPlayer, puzzleNumber, nextPuzzleId);
      }

      if (MatchAction != null)
      {
        MatchAction(this, new MatchActionEventArgs(matchActionToUse));
      }
    }

    public void LocalRoundSetup()
    {
    }

    public void LocalRoundStarted()
    {
      HasGameStarted = true;
      ShowStatsPostGame = true;
      // When WaitToJoin is set, profile changes count from the next round until the next
      // UpdateRoundId clears the lock.
      playersLockedForRound = settings.MatchModeSettings.WaitToJoin;
      localTick = 0;
      // Start clocking the round
      settings.RoundSettings.ElapsedTime = 0;

      //Grab time spent from status if coming from Continue UI
      if(settings.MatchModeSettings.ModeType == ModeType.StandardStoryPuzzle)
      {
        // A story puzzle resumed from a saved level adds its earlier time spent, scaled down by
        // ten, unless the level status has one of the three excluded type values.
        LevelStatus status = host.Profile.GetCurrentLevelStatus();

        if (status.Type != 3 && status.Type != 4 && status.Type != 1000000)
        {
          settings.RoundSettings.ElapsedTime += (status.TimeSpent / 10f);
        }
      }
    }

    public void LocalRoundEnded(IPlayer winner, byte taunt, bool gameTimeEnded)
    {
      // The round counter advances before the winner is stored and the event is raised, so
      // subscribers read the new CurrentRound.
      UpdateRoundId(CurrentRound + 1);

      if (gameTimeEnded)
      {
        SessionState = SessionState.InPostGame;
      }
      else
      {
        // Only a continuing game recomputes the handicap floor, board seeds and puzzles for the
        // next round.
        UpdateRoundSettings();
      }

      UpdateWinner(winner);

      if (RoundChange != null)
      {
        // The round id in the args is passed as 0, not CurrentRound.
        RoundChange(this, new RoundChangeEventArgs(gameTimeEnded ? RoundChangeType.GameOver : RoundChangeType.RoundOver, winner, taunt, 0));
      }
    }

    public void LocalGameEnded(IPlayer winner)
    {
      // Runs at most once per game: after this, or after LocalRoundEnded with gameTimeEnded, the
      // InPostGame guard makes further calls do nothing.
      if (SessionState != SessionState.InPostGame)
      {
        SessionState = SessionState.InPostGame;

        // Patch regarding CR-1231. RoundChanged isn't valid unless the game is over and it wasn't called, so this takes matters into our own hands.
        UpdateRoundId(CurrentRound + 1);
        HasGameStarted = false;
        // FinishedEarly marks a single-slot match that ended without a winner.
        FinishedEarly = winner == null && settings.MatchPlayerSettings.MaxPlayers == 1;
        UpdateWinner(winner);

        if (RoundChange != null)
        {
          RoundChange(this, new RoundChangeEventArgs(RoundChangeType.GameOver, winner, 0, 0));
        }
      }
    }

      /// <summary>
      /// Swaps the player with the nearest open slot in the chosen direction, wrapping around the
      /// list and skipping occupied slots. Example with four slots, a player at 0 and a move to the
      /// left: the search checks 3, then 2, and swaps with the first slot whose display type is
      /// None. If every other slot is occupied, the search returns to the start index and nothing
      /// moves.
      /// </summary>
      public void MoveSimulation(IPlayer playerToSwap1, bool moveRight)
      {
        //Lobby only operation by the client : Swap the location of player1 with the 1-player to his left or right based on move right
        if(SessionState == SessionState.InLobby)
        {
          IPlayer playerToSwap2 = null;
          int playerToSwap1Index = 0;
          int playerToSwap2Index = 0;
          bool playerToSwap1Found = false;
          //Don't move null slots. Find the start index
          for(; playerToSwap1Index < players.Count; playerToSwap1Index++)
          {
            if(players[playerToSwap1Index].Profile.PlayerId == playerToSwap1.Profile.PlayerId)
            {
              playerToSwap1Found = true;
              break;
            }
          }

          if(playerToSwap1Found)
          {
            //Move with wrap to the next open slot.
            int moveDirection = moveRight ? 1 : -1;
            playerToSwap2Index = playerToSwap1Index;
            do 
            {
              // Adding players.Count before the modulo keeps the index non-negative when moving
              // left from 0: (0 - 1 + 4) % 4 = 3.
              playerToSwap2Index = (playerToSwap2Index + moveDirection + players.Count) % players.Count;
              if(playerToSwap2Index != playerToSwap1Index)
              {
                if(players[playerToSwap2Index].PlayerTypeForDisplay != PlayerType.None)
                {
                  continue;
                }
                playerToSwap2 = players[playerToSwap2Index];
              }
              break;
            } while(true);
          }

          if(playerToSwap2 != null)
          {
            // Slot numbers are kept equal to list positions after the swap. Hints are refreshed
            // because the watcher walks the list in order.
            players[playerToSwap1Index] = playerToSwap2;
            playerToSwap2.Slot = playerToSwap1Index;
            players[playerToSwap2Index] = playerToSwap1;
            playerToSwap1.Slot = playerToSwap2Index;

            playerControllerHintWatcher.UpdateControllerHints();
          }

          // Subscribers receive SwapSimulations on every lobby call; playerToSwap2 is null when no
          // open slot was found.
          MatchAction action = new MatchAction(MatchActionType.SwapSimulations, 0, null, null, playerToSwap1, playerToSwap2);
          EnqueueMatchAction(action);
        }

      }

      /// <summary>
      /// These player callbacks have no local work to do.
      /// </summary>
      public void OnActionStarted(IPlayer player)
    {
    }

    public void OnActionEnded(IPlayer player, int oldPosition, int newPosition, ActionType actionsHandled)
    {
    }

    public void OnPlayerCheckpoint(IPlayer player, bool isPatternVirtual, byte firstPatternSlot, byte secondPatternSlot)
    {
    }

    public void OnPlayerSpawning(IPlayer player, bool spawningStarted)
    {
    }

    public void PlayerOutOfSync(IPlayer player, uint tick, bool isLengthProblem, byte position, byte localValue, byte networkValue)
    {
      throw new NotSupportedException();
    }

    public void ReturnToLobby()
    {
      // When already in the lobby, readiness is kept. Otherwise humans must ready again before
      // Update can start the next game.
      if (SessionState != SessionState.InLobby)
      {
        SessionState = SessionState.InLobby;
        HasGameStarted = false;
        ShowStatsPostGame = false;
        UnreadyPlayers();
      }
    }

    public void RemoveNetworkPlayer(IPlayer player)
    {
      // Nothing to do
    }

    public void StartGame()
    {
      // Clears match and round stats for every slot. The state then becomes InGame before round
      // settings and round 1 are set, so profile changes from here on are handled as in-game.
      foreach (IPlayer player in players)
      {
        player.Stats.ResetMatchStats();
        player.Stats.ResetRoundStats();
      }

      SessionState = SessionState.InGame;
      FinishedEarly = false;
      UpdateRoundSettings();

      UpdateRoundId(1);

      if (RoundChange != null)
      {
        RoundChange(this, new RoundChangeEventArgs(RoundChangeType.GameStart, null, 0, 0));
      }
    }

    public void Update(float elapsedTime)
    {
      // Each call counts as one tick, whatever elapsedTime is.
      localTick = localTick + 1;
      settings.RoundSettings.ElapsedTime += elapsedTime;

      foreach (IPlayer player in players)
      {
        if (player.Profile != null)
        {
          player.Profile.LastTick = localTick;
        }
      }

      // The game starts on the first Update in which every counted player is ready. StartGame
      // moves the state to InGame, so this fires once per lobby visit.
      if (SessionState == SessionState.InLobby && CanStart)
      {
        StartGame();
      }
    }

    /// <summary>
    /// Keeps host pointing at a Local player. If the host controller is NullController or no Local
    /// player uses it, the last Local player in list order becomes host and its controller becomes
    /// hostController. With no Local player at all, both stay unchanged.
    /// </summary>
    private void EnsureHost()
    {
      bool foundHost = false;

      for (int i = 0; i < Players.Count; i++)
      {
        IPlayer player = Players[i];

        if (player.PlayerType == PlayerType.Local && player.LocalController.Equals(hostController))
        {
          foundHost = true;
          break;
        }
      }

      if (hostController.Equals(NullController.Instance) || !foundHost)
      {
        IPlayer updatedHost = null;

        for (int i = 0; i < Players.Count; i++)
        {
          if (Players[i].PlayerType == PlayerType.Local)
          {
            updatedHost = Players[i];
          }
        }

        if (updatedHost != null)
        {
          hostController = updatedHost.LocalController;
          host = updatedHost;
        }
      }
    }

    private void GeneratePlayers()
    {
      // A copy, so slots can claim controllers by removing them from this list while the input
      // manager's collection stays as it is.
      List<IController> connectedControllers = new List<IController>(inputManager.ConnectedControllers);

      // No need for player identification enforcement with Story and Puzzle and Arcade etc
      bool joinInProgressSupported =
        settings.MatchPlayerSettings.JoinInProgressSupported(profileFactory.ProfileManager.PrimaryProfile);

      int maxPlayers = settings.MatchPlayerSettings.MaxPlayers;

      playerFactory.Reset();

      PlayerType hostPlayerType;
      IController controller = NullController.Instance;

      // Without a host controller, the host slot is a beginner bot. It still takes the first
      // connected controller when join-in-progress is allowed, and that controller also becomes
      // hostController.
      if (hostController.Equals(NullController.Instance))
      {
        hostPlayerType = PlayerType.RobotBeginner;
        if (connectedControllers.Count > 0 && joinInProgressSupported)
        {
          controller = connectedControllers[0];
          hostController = controller;
          connectedControllers.RemoveAt(0);
        }
      }
      else
      {
        hostPlayerType = PlayerType.Local;
        controller = hostController;
        // Removed from the pool so that no other slot receives the host's controller.
        if (connectedControllers.Contains(hostController))
        {
          connectedControllers.Remove(hostController);
        }
      }

      IPlayer hostPlayer = playerFactory.Create(null, hostPlayerType, controller);
      // Each slot that draws from this shuffled pool takes the first entry and removes it, so
      // generated players never share an avatar, apart from a host on LuckyAvatarIndex. The pool
      // therefore needs at least one entry per drawing slot.
      List<int> availableCharacterIndexes = new List<int>(hostPlayer.Profile.UnlockableSettings.AvailableAvatars);
      RandomHelper.SharedRandom.Shuffle(availableCharacterIndexes);

      if (hostPlayer.IsHuman)
      {
        // The human host's unlocks decide which modifiers stay enabled.
        settings.DisableLockedModifiers(hostPlayer.Profile.UnlockableSettings.UnlockedModifiers);

        if (hostPlayer.CharacterIndex != LuckyAvatarIndex) //Lucky Avatar is unlimited per match
        {
          // A human host keeps an avatar that is still in the pool. Outside story mode, an avatar
          // missing from the pool is replaced by a random one; story mode keeps it without
          // removing anything.
          if (availableCharacterIndexes.Contains(hostPlayer.CharacterIndex))
          {
            availableCharacterIndexes.Remove(hostPlayer.CharacterIndex);
          }
          else if (!settings.MatchModeSettings.ModeType.IsStoryMode())
          {
            hostPlayer.CharacterIndex = availableCharacterIndexes[0];
            availableCharacterIndexes.RemoveAt(0);
          }
        }
      }
      else
      {
        hostPlayer.CharacterIndex = availableCharacterIndexes[0];
        availableCharacterIndexes.RemoveAt(0);
      }

      // Expo layout: every slot is filled, the host sits at the slot matching its gamepad number,
      // and all the others are beginner bots.
      if(settings.ExpoSettings.AlwaysAddBots)
      {
        int hostStart = 0;
        switch(hostPlayer.LocalController.Id)
        {
          case ControllerId.Gamepad2:
            hostStart = 1;
            break;
          case ControllerId.Gamepad3:
            hostStart = 2;
            break;
          case ControllerId.Gamepad4:
            hostStart = 3;
            break;
        }
        // Example: Gamepad3 maps to slot 2, but with maxPlayers 2 that slot does not exist, so the
        // host falls back to slot 0.
        if(hostStart >= maxPlayers)
        {
          hostStart = 0;
        }
        for(int i = 0; i < maxPlayers; i++)
        {
          if(hostStart == i)
          {
            players.Add(hostPlayer);
            host = hostPlayer;
            hostPlayer.Slot = i;
            hostPlayer.ProfileChanged += OnPlayerProfileChanged;
          }
          else
          {
            // Extra connected controllers go to bot slots in order while join-in-progress is
            // allowed, so a later press on one of them makes AddLocalPlayer pick that slot.
            IController cpuController = NullController.Instance;
            if(connectedControllers.Count > 0 && joinInProgressSupported)
            {
              cpuController = connectedControllers[0];
              connectedControllers.RemoveAt(0);
            }

            IPlayer cpuPlayer = playerFactory.Create(null, PlayerType.RobotBeginner, cpuController);
            {
              cpuPlayer.CharacterIndex = availableCharacterIndexes[0];
              cpuPlayer.Slot = i;
              availableCharacterIndexes.RemoveAt(0);
              players.Add(cpuPlayer);
              cpuPlayer.ProfileChanged += OnPlayerProfileChanged;
            }
          }
        }
      }
      else
      {
        #region PlayerAndCPUFilling
        players.Add(hostPlayer);
        host = hostPlayer;
        hostPlayer.ProfileChanged += OnPlayerProfileChanged;
        hostPlayer.Slot = 0;

        // Standard Versus and Story are prepopulated. First check if there are open characters
        for (int i = 1; i < maxPlayers; i++)
        {
          IController cpuController = NullController.Instance;

          if (connectedControllers.Count > 0 && joinInProgressSupported)
          {
            cpuController = connectedControllers[0];
            connectedControllers.RemoveAt(0);
          }

          // Slot types come from settings. Any human type becomes an open None slot that a joining
          // controller can fill.
          PlayerType playerType = settings.MatchPlayerSettings.GetPlayerTypeFor(i, host.Profile);

          // If we are a human, mark this spot as open for a joining player.
          if (playerType.IsHuman())
          {
            // Open player
            playerType = PlayerType.None;
          }

          IPlayer player = playerFactory.Create(null, playerType, cpuController);
          player.CharacterIndex = availableCharacterIndexes[0];
          player.Slot = i;
          availableCharacterIndexes.RemoveAt(0);

          players.Add(player);
          player.ProfileChanged += OnPlayerProfileChanged;
        }
        #endregion
      }
      // Hints are computed once the whole list has been built.
      playerControllerHintWatcher.UpdateControllerHints();
    }

    /// <summary>
    /// Records from which round a changed profile counts: the current round while a game runs
    /// unlocked, otherwise the next one. In a startable lobby, a change while a human host is ready
    /// unreadies the host and posts a notification, so the host must confirm again.
    /// </summary>
    private void OnPlayerProfileChanged(object sender, EventArgs e)
    {
      IPlayer player = sender as IPlayer;

      if (player.Profile != null)
      {
        if (SessionState == SessionState.InGame && !playersLockedForRound)
        {
          player.Profile.FirstPlayedRoundId = CurrentRound;
        }
        else
        {
          player.Profile.FirstPlayedRoundId = CurrentRound + 1;
        }
      }

      if (SessionState == SessionState.InLobby && CanStart && Host.PlayerState == PlayerState.Ready &&
        host.IsHuman)
      {
        // Any change to the lobby readied state will automatically set the host state to unready.
        host.Unconfirm();

        Notification playerUnreadiedNotification = notificationFactory.CreatePlayerUnreadiedNotification(host);
        notificationManager.AddNotification(playerUnreadiedNotification);
      }

      playerControllerHintWatcher.UpdateControllerHints();
    }

    /// <summary>
    /// Sets the configuration modifier to the daily one or a random one, appends one new puzzle id
    /// and raises difficulty. The returned id is the new last entry of AllPuzzleIds.
    /// </summary>
    private int AddPuzzleSegment()
    {
      // Confgure the Configuration Modifier before adding each segment
      ConfigurationModifierSettings configurationModifierSettings = settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
      if (configurationModifierSettings.IsDailyModifierEnabled)
      {
        configurationModifierSettings.UpdateToDailyModifier();
      }
      else
      {
        configurationModifierSettings.UpdateToRandom(randomHelper);
      }
      int nextPuzzleId = puzzleModeFactory.GetNextPuzzleID(randomHelper, settings.PuzzleSettings, configurationModifierSettings);
      settings.PuzzleSettings.AllPuzzleIds.Add(nextPuzzleId);
      settings.PuzzleSettings.IncrementPuzzleDifficulty();
      return nextPuzzleId;
    }

    private void UnreadyPlayers()
    {
      foreach (IPlayer player in players)
      {
        // Only ready it for localplayers
        if (player.IsHuman)
        {
          player.Unconfirm();
        }
      }
    }

    /// <summary>
    /// Clears the round lock as well as setting the round. Profiles whose FirstPlayedRoundId is
    /// still 0 are stamped with this round, so 0 means not yet assigned.
    /// </summary>
    private void UpdateRoundId(int newRoundId)
    {
      playersLockedForRound = false;
      CurrentRound = newRoundId;

      foreach (IPlayer player in players)
      {
        if (player.Profile != null && player.Profile.FirstPlayedRoundId == 0)
        {
          player.Profile.FirstPlayedRoundId = newRoundId;
        }
      }
    }

    /// <summary>
    /// Recomputes per-round state: the lowest handicap, the board seeds and, for multiplayer boards
    /// from the puzzle factory, either the puzzle list or a single puzzle id.
    /// </summary>
    private void UpdateRoundSettings()
    {
      // Calculate round-specific settings here.
      HandicapFloor = byte.MaxValue;

      // HandicapFloor starts at 255 and takes the lowest Handicap among profiled human or robot
      // slots; with no such slot it stays 255. Example: handicaps 3 and 1 give 1.
      foreach (IPlayer player in players)
      {
        if (player.Profile != null && player.PlayerType.IsHumanOrRobot())
        {
          if (player.Profile.Handicap < HandicapFloor)
          {
            HandicapFloor = player.Profile.Handicap;
          }
        }
      }

      //All players should be new or update. Only humans when necessary
      if (settings.MatchModeSettings.MatchLimitSetting.UseSameBoards)
      {
        // Both seed loops index players up to MaxPlayers, so the list must hold at least that many
        // entries, which GeneratePlayers provides.
        int commonRandomSeed = RandomHelper.GetNewRandomSeed();
        for (int i = 0; i < MaxPlayers; i++)
        {
          //Different seeds for each player, but all the same between plays of the match
          players[i].RandomHelperFactory.SetIncrementingSeed(commonRandomSeed);
        }
      }
      else
      {
        for (int i = 0; i < MaxPlayers; i++)
        {
          //Different seeds for each player and between plays of the match
          players[i].RandomHelperFactory.SetIncrementingSeed();
        }
      }

      //Need to do these here per match due to randomness in certain modes (Daily)
      if (settings.MatchModeSettings.LoadBoardFromPuzzleFactory && settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer)
      {
        // Confgure the Configuration Modifier before enqueing the puzzles
        ConfigurationModifierSettings configurationModifierSettings = settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
        configurationModifierSettings.DisableLockedModifiers(host.Profile.UnlockableSettings.UnlockedModifiers);

        // TugOfWar restarts the shared puzzle list from floor 0 with two segments, which is the
        // layout EnqueueMatchAction indexes into on the first PuzzleOver.
        if (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar)
        {
          settings.PuzzleSettings.PuzzleFormat = settings.MatchModeSettings.PuzzleFormat;
          settings.PuzzleSettings.PuzzleId = 0;
          settings.PuzzleSettings.AllPuzzleIds.Clear();
          settings.PuzzleSettings.PuzzleFloor = 0;
          settings.PuzzleSettings.ResetPuzzleDifficulty();
          AddPuzzleSegment();
          AddPuzzleSegment();
        }
        else
        {
          //Add a single puzzle and specify the seed to use for board generation
          if (configurationModifierSettings.IsDailyModifierEnabled)
          {
            configurationModifierSettings.UpdateToDailyModifier();
          }
          else
          {
            configurationModifierSettings.UpdateToRandom(randomHelper);
          }
          // Other styles use one puzzle id, generated after the modifier has been set.
          settings.PuzzleSettings.PuzzleFormat = settings.MatchModeSettings.PuzzleFormat;
          settings.PuzzleSettings.PuzzleId = puzzleModeFactory.GetNextPuzzleID(randomHelper, settings.PuzzleSettings, configurationModifierSettings);

        }
      }
    }

    /// <summary>
    /// Stores the winner and its avatar type, or clears both when there is no winner.
    /// </summary>
    private void UpdateWinner(IPlayer winner)
    {
      AvatarType? avatar = null;

      LastWinner = winner;

      if (winner != null)
      {
        avatar = winner.AvatarType;
      }

      ActiveAvatar = avatar;
    }
  }
}
