/*
 * Builds the settings for a puzzle-mode boss battle, a multiplayer race won by whoever first
 * solves scoreToWin puzzles. The avatar and player sequences are matched by slot and handed to the
 * base settings and a hard-coded avatar selector, and the constructor then keeps every non-local
 * slot's avatar as a boss, with the slot offset and orientation.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common;
using Bellalin.Common.Models;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    class BossBattleSettings : MatchModeSettings
    {
        /// <summary>
        /// The two sequences are matched by slot: the local player and the computer bosses, each
        /// with its avatar. The bosses race the player until one has solved scoreToWin puzzles.
        /// </summary>
        public BossBattleSettings(ConfigurationModifierSettings configurationModifierSettings, AvatarType?[] avatarSequence, PlayerType?[] playerSequence, int slotOffset,
            BossOrientation bossOrientation, int scoreToWin, StatType secondsElapsedStat, StatType resetsBeforeSolvingStat)
            : base(
                ModeType.PuzzleBossBattle,
                PuzzleFormat.Multiplayer,
                new MatchModeLimitSettings(new[] { scoreToWin }, null, StringId.WinLimit, StringId.Null, 0, false, configurationModifierSettings, false),
                new MatchModeStatSettings { TotalPlaytime = secondsElapsedStat, TotalResetsBeforeSolving = resetsBeforeSolvingStat },
                new MatchPlayerSettings(avatarSequence.Length, avatarSequence.Length, false, false, playerSequence),
                new HardCodedAvatarSelector(avatarSequence, slotOffset))
        {
            this.Bosses = new List<AvatarType>();
            for (int i = 0; i < avatarSequence.Length; i++)
            {
                // Slot i is read from both arrays, so playerSequence must be at least as long as
                // avatarSequence; any slot not Local, including a null player type, counts as a
                // boss. For example, World passes {player, boss} with {Local, RobotHard}, giving
                // Bosses = {boss}.
                if (playerSequence[i] != PlayerType.Local)
                {
                    // A boss slot must have an avatar, since Value throws on a null one.
                    this.Bosses.Add(avatarSequence[i].Value);
                }
            }

            // The same offset also goes to the avatar selector in the base call.
            this.SlotOffset = slotOffset;
            this.BossOrientation = bossOrientation;
        }

        // List of all the bosses, starting from the front.
        public List<AvatarType> Bosses { get; private set; }

        public int SlotOffset { get; private set; }

        public BossOrientation BossOrientation { get; private set; }

    }
}
