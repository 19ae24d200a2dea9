using System.Collections.Generic;
using System.Linq;
using Bellalin.Common;
using Bellalin.Common.Models;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// Match settings used for BossBattle levels, adding the boss lineup and its placement.
    /// </summary>
    class BossBattleSettings : MatchModeSettings
    {
        // List of all the bosses, starting from the front.
        public List<AvatarType> Bosses { get; private set; }

        /// <summary>
        /// An offset in slots, applied to boss placement on the board.
        /// </summary>
        public int SlotOffset { get; private set; }

        public BossOrientation BossOrientation { get; private set; }

    }
}
