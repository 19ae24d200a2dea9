/*
 * Describes one lobby slot: its type, controller, challenge tracker and profile, the name, title
 * and subtitle to display, and the arrows to draw. Update steps the slot with elapsed time, and
 * OnInput takes one ActionType at a time and returns a bool. IsSelected, IsTitleDirty and
 * ShouldHide are the only settable members.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Lobby
{
    public interface ILobbySlot
    {
        LobbySlotType SlotType { get; }
        IController Controller { get; }
        IChallengeMaker ChallengeMaker { get; }
        IPlayerProfile Profile { get; }

        bool CanSwap { get; }
        
        bool IsSelected { get; set; }

        /// <summary>
        /// The slot's position as an int, separate from CharacterIndex.
        /// </summary>
        int Slot { get; }

        bool ShowProgress { get; }

        // Displays
        PlayerType PlayerTypeForDisplay { get; }
        OpenState OpenState { get; }
        bool IsStoryMode { get; }
        StringId PlayerName { get; }
        int CharacterIndex { get; }
        /// <summary>
        /// Format arguments that go with the PlayerName string id.
        /// </summary>
        object[] PlayerNameArgs { get; }
        StringId Title { get; }
        StringId Subtitle { get; }
        bool IsTitleDirty { get; set; }

        // Up/Down Arrows
        bool ShowUpArrow { get; }
        bool ShowDownArrow { get; }

        // Visibility for transitions
        bool ShouldHide { get; set; }

        // Inputs for Lobby Slots
        bool TreatLocalAsClosed { get; }

        /// <summary>
        /// Leaderboard support is reported per slot.
        /// </summary>
        bool SupportsLeaderboard { get; }

        void Update(float elapsedTime);
        bool OnInput(ActionType input);
    }
}
