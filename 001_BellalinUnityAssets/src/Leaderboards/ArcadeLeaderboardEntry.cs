/*
 * Fills one leaderboard row from a score: the profile picture, the rank and name line, the score
 * text, and which of two background pairs shows. Awake starts every row with the inactive look,
 * and SetScore then switches the row and score backgrounds together.
 */
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;
using Bellalin.Unity.Assets.Graphics;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI.ModernUI;
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.Leaderboards
{
    public class ArcadeLeaderboardEntry : MonoBehaviour
    {
        public const string RANK_AND_NAME_FORMAT = "{0}. {1}";

        public Image ProfilePicture;

        public TMPro.TMP_Text PositionAndName;

        public GameObject ActiveBackground;

        public GameObject InactiveBackground;

        public GameObject ActiveScoreBackground;

        public GameObject InactiveScoreBackground;

        public TMPro.TMP_Text ScoreText;

        /// <summary>
        /// Set only when the score's picture is an IUnityPicture with a sprite; on the fallback
        /// path it keeps its previous value.
        /// </summary>
        public uint PictureId { get; private set; }

        void Awake()
        {
            this.InactiveBackground.SetActive(true);
            this.InactiveScoreBackground.SetActive(true);
            this.ActiveBackground.SetActive(false);
            this.ActiveScoreBackground.SetActive(false);
        }

        public void SetScore(IScore score, bool isActive, Common.Models.Resources.StringId scoreLabel)
        {
            var profilePicture = score.ProfilePicture as IUnityPicture;
            if (profilePicture != null && profilePicture.Sprite != null)
            {
                this.ProfilePicture.sprite = profilePicture.Sprite;
                PictureId = score.ProfilePicture.Id;
            }
            else
            {
                // Without a usable picture, the character index is cast to AvatarType to pick a
                // stock profile sprite.
                this.ProfilePicture.sprite = ProfileSpriteFactory.Instance.GetProfileSpriteForAvatarType((AvatarType)score.CharacterIndex);
            }

            // The rank is first localized through the LeaderboardRank string and then joined to
            // the player name by RANK_AND_NAME_FORMAT.
            this.PositionAndName.text = string.Format(RANK_AND_NAME_FORMAT, Strings.Localize(Common.Models.Resources.StringId.LeaderboardRank, score.Rank), score.PlayerName);
            this.ScoreText.text = Strings.Localize(scoreLabel, score.Value);

            InactiveBackground.SetActive(!isActive);
            InactiveScoreBackground.SetActive(!isActive);

            ActiveBackground.SetActive(isActive);
            ActiveScoreBackground.SetActive(isActive);
        }
    }
}
