/*
 * Holds one scoreboard entry whose values are all set in the constructor and only read afterwards;
 * the name and picture are taken from the player profile unless a name override is given.
 */
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Stats
{
    public class Score : IScore
    {
        private readonly string nameOverride;

        public ScoreboardId ScoreboardId { get; private set; }

        public int CharacterIndex { get; private set; }

        public PlatformServicesType PlatformType { get; private set; }

        public IPlayerProfile PlayerProfile { get; private set; }

        public int Rank { get; private set; }

        public int Value { get; private set; }

        public string PlayerName
        {
            // A non-empty override wins; otherwise the profile's name, and with no profile the
            // override itself, null or empty, is returned. Override "" with a profile gives the
            // profile's name.
            get { return !string.IsNullOrEmpty(nameOverride) || PlayerProfile == null ? nameOverride : PlayerProfile.Name; }
        }
        /// <summary>
        /// A missing profile gives a null picture rather than an exception.
        /// </summary>
        public IPicture ProfilePicture { get { return PlayerProfile == null ? null : PlayerProfile.Picture; } }

        public Score(ScoreboardId scoreboardId, string playerName, int rank, int characterIndex, int value, PlatformServicesType platformType, IPlayerProfile playerProfile)
        {
            ScoreboardId = scoreboardId;
            nameOverride = playerName;
            Rank = rank;
            CharacterIndex = characterIndex;
            Value = value;
            PlatformType = platformType;
            PlayerProfile = playerProfile;
        }
    }

}
