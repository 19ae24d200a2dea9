/*
 * Builds a match from a connected session and wires it to the shared services. It works out a slot
 * offset for boss battle levels and gives each player an entry time. Players are then added in
 * session order. Entry times start at TimeToEnterBase and grow by TimeToEnterStep per player, then
 * are shuffled, so which player enters first is random. In non-multiplayer story modes players get
 * no entry time.
 */
using System.Collections.Generic;

using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Games.Modes;
using static Bellalin.Common.Models.Lobby.Configuring;
using Bellalin.Common.Models.Matches.States;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Worlds;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Matches
{
    public sealed class MatchFactory : IMatchFactory
    {
        private readonly ISettings settings;
        private readonly ISimulationFactory simulationFactory;
        private readonly IScoreboardService scoreboardService;
        private readonly ISoundPlayer soundPlayer;
        private readonly IEventTracker eventTracker;
        private readonly IPlatformOverlay platformOverlay;
        private readonly IRecordingRepository recordingRepository;

        public MatchFactory(ISettings settings, ISimulationFactory simulationFactory, IScoreboardService scoreboardService, ISoundPlayer soundPlayer, IPlatformOverlay platformOverlay, IRecordingRepository recordingRepository, IEventTracker eventTracker)
        {
            this.settings = settings;
            this.simulationFactory = simulationFactory;
            this.scoreboardService = scoreboardService;
            this.soundPlayer = soundPlayer;
            this.platformOverlay = platformOverlay;
            this.recordingRepository = recordingRepository;
            this.eventTracker = eventTracker;
        }

        public IMatch CreateMatch(ISession session)
        {
            // A session that is not connected makes this throw UnauthorizedAccessException; it
            // never returns null.
            if (!session.IsSessionConnected)
            {
                throw new System.UnauthorizedAccessException("Session not ready");
            }

            List<IPlayer> players = session.Players;
            IPlayer host = null;

            for (int i = 0; i < players.Count; i++)
            {
                if (players[i].LocalController.IsHost)
                {
                    host = players[i];
                    break;
                }
            }

            var countingDownFactory = new CountingDownFactory(this.settings, this.soundPlayer);
            // Each match gets its own counting-down factory and its own score keeper, and the
            // score keeper is bound to the scoreboard id that CalculateScoreboardId derives from
            // the current settings.
            var match = new Match(session, this.settings, this.simulationFactory, countingDownFactory, new ScoreKeeper(this.scoreboardService, CalculateScoreboardId(this.settings)), this.soundPlayer, this.recordingRepository, this.eventTracker);
            var startTimes = new List<float>();

            var elapsedTime = this.settings.SimulationSettings.TimeToEnterBase;
            var slotOffset = 0;

            // An offset is taken only when a world is selected, the level index is below the level
            // count and that level is a boss battle; otherwise slots start at zero.
            if (this.settings.PuzzleSettings != null
                    && this.settings.PuzzleSettings.SelectedWorld != null)
            {
                int index = this.settings.PuzzleSettings.SelectedLevelIndex;
                if (index < this.settings.PuzzleSettings.SelectedWorld.Levels.Length && this.settings.PuzzleSettings.SelectedWorld.Levels[index].LevelType == LevelType.BossBattle)
                {
                    // A boss battle level must have BossBattleSettings at the same index; any
                    // other settings type throws InvalidCastException here.
                    var bossBattleSettings = (BossBattleSettings)this.settings.PuzzleSettings.SelectedWorld.LevelSpecificMatchModeSettings[index];
                    slotOffset = bossBattleSettings.SlotOffset;
                }
            }

            // Example: with base 2, step 0.5 and three players, the times are 2, 2.5 and 3 before
            // shuffling.
            for (int i = 0; i < players.Count; i++)
            {
                startTimes.Add(elapsedTime);

                elapsedTime += this.settings.SimulationSettings.TimeToEnterStep;
            }

            // After the shuffle, a player's position in the session no longer decides when that
            // player enters.
            RandomHelper.SharedRandom.Shuffle(startTimes);

            for (int i = 0; i < players.Count; i++)
            {
                float? timeToEnter = startTimes[i];

                // Only non-multiplayer story-mode matches clear the entry time; in multiplayer
                // every player keeps a shuffled time.
                if (!this.settings.MatchPlayerSettings.IsMultiplayer)
                {
                    if (this.settings.MatchModeSettings.ModeType.IsStoryMode())
                    {
                        timeToEnter = null;
                    }
                }

                // The slot is the session index plus the offset, so with an offset of 2 the first
                // player takes slot 2.
                match.AddPlayer(players[i], i + slotOffset, timeToEnter);
            }

            return match;
        }
    }
}
