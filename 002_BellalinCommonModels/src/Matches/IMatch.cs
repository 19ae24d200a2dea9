/*
 * Declares one match: its simulations, players, modifier settings, MatchState and timing, plus the
 * calls that drive it. Round flow is exposed through SetupRound, StartCountDown, StartRound,
 * TransitionToNextRound and SetupGameOverScreen, with OnCountDownStarted and OnCountDownFinished
 * as countdown hooks. Shutdown ends the match. Update and UpdateWhenPaused are the two
 * time-stepped entry points, and TogglePaused switches the paused state.
 */
using Bellalin.Common.Models.Matches.States;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Matches
{
    public interface IMatch
    {
        List<ISimulation> Simulations { get; }
        List<IPlayer> Players { get; }
        ConfigurationModifierSettings ConfigurationModifierSettings { get; }

        StringId ModeName { get; }

        bool HasStarted { get; }
        bool IsActive { get; }
        bool IsSuddenDeath { get; }
        bool IsStoryMode { get; }
        
        /// <summary>
        /// Nullable, so a match may show no stat.
        /// </summary>
        StatType? StatToShow { get; }

        MatchState MatchState { get; }

        float MatchTime { get; }

        TimeType TimeType { get; }

        IWinner Winner { get; }

        bool RainbowIsActive { get; }

        float GameSpeed { get; }

        /// <summary>
        /// Nullable, so a match may have no active avatar.
        /// </summary>
        AvatarType? ActiveAvatar { get; }

        bool IsMultiplayer { get; }

        /// <summary>
        /// Returns the simulations that have been added, as a sequence, separately from the full
        /// Simulations list.
        /// </summary>
        IEnumerable<ISimulation> GetNewSimulationsAdded();

        /// <summary>
        /// Looks up the simulation that belongs to a controller.
        /// </summary>
        ISimulation GetSimulationFor(Input.IController controller);
        
        CountingDown CountingDown { get; }

        void OnCountDownStarted();

        void OnCountDownFinished();

        void StartCountDown();
        void StartRound();
        void SetupGameOverScreen();
        void SetupRound();

        /// <summary>
        /// The flag chooses between repeating the current round and moving to the next one.
        /// </summary>
        void TransitionToNextRound(bool repeatRound);
        void Shutdown();

        void TogglePaused(bool isPaused);
        void Update(float elapsedTime);
        void UpdateWhenPaused(float elapsedTime);

        bool ShowSimulationsOnLeft { get; }
    }
}
