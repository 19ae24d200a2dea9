/*
 * Picks a presence type in two stages, first by game state (title, an active or private session,
 * or anything else) and then by mode (story, arcade or the rest), and reuses the short strategy's
 * text unchanged.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Unity.Assets.Resources;

namespace Bellalin.Unity.Assets.Presence
{
    /// <summary>
    /// Narrows the short strategy: maps game states into a smaller set of presence types, with the
    /// text handled by the base short strategy.
    /// </summary>
    public class UnityPresenceStrategyShortScoped : UnityPresenceStrategyShort
    {
        protected override void DeterminePresenceType(ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots, ref PresenceType? presenceType)
        {
            // Pausing is tested separately below, so a paused game reports the same presence as
            // one being played.
            var isGameplay = GameStateType.Playing == gameStateType;

            // Title is tested first, so the title screen gives OnTitle even for a private
            // multiplayer mode.
            if (gameStateType == GameStateType.Title)
            {
                SetIfValueless(ref presenceType, PresenceType.OnTitle);
            }
            else if (gameStateType == GameStateType.Challenges
                     || (modeType.IsMultiplayer() && sessionPrivacy != SessionPrivacy.Public
                         || (gameStateType == GameStateType.Pausing || isGameplay)))
            {
                // Because && binds tighter than ||, the test above is Challenges, or private
                // multiplayer, or Pausing, or Playing: for example, a public multiplayer session
                // in a lobby state falls through to Inactive.
                if (modeType.IsStoryMode())
                {
                    SetIfValueless(ref presenceType, PresenceType.PlayingStory);
                }
                else if (modeType.IsArcade())
                {
                    SetIfValueless(ref presenceType, PresenceType.PlayingArcade);
                }
                else
                {
                    // Any mode that is neither story nor arcade lands here, including private
                    // multiplayer sessions.
                    SetIfValueless(ref presenceType, PresenceType.PlayingPublicMultiplayer);
                }
            }
            else
            {
                // Any state not listed above ends as Inactive, so an unknown game state still gets
                // a presence.
                SetIfValueless(ref presenceType, PresenceType.Inactive);
            }
        }

        protected override void LocalizePresenceType(ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots, ref PresenceType? presenceType, out string localizedString)
        {
            // Only forwards to the short strategy, so this class shows the same generic text for
            // every type it picks.
            base.LocalizePresenceType(modeType, currentScore, sessionState, gameStateType, levelId, starRating, sessionPrivacy, numberOfOpenSlots, ref presenceType, out localizedString);
        }
    }
}
