using System.Threading;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Unity.Assets.AnimationManagement;
using Bellalin.Unity.Assets.PuzzleMode;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.Simulations;
using UnityEngine;
using Xunit;
using Fake = Bellalin.Tests.StoryTests.Fake;

namespace Bellalin.Tests
{
    /// <summary>
    /// The play views: a cutscene panel's caption lets the story go on, the story map places its
    /// avatars, and the results lobby can label every stat a mode lists for it.
    /// </summary>
    public class ViewsPlayTests
    {
        [Fact]
        public void APanelsCaptionLetsThePlayerAdvanceTheCutscene()
        {
            // Installs a string table only when none is set yet, so a table another test already
            // put in place is kept.
            Interlocked.CompareExchange(ref Strings.LocalizedStrings, new LocalizedStrings(string.Empty), null);
            var player = new CutscenePlayer(Fake.Of<IController>(), Fake.Of<IVersus>(), Fake.Of<ISoundPlayer>(), Fake.Of<IPlayerProfile>(),
                new World1Cutscene1Definition().Create(), new GameStateChangeRequest(GameStateType.Overworld, GameStateChangeType.Pop));
            var caption = new GameObject("Caption").AddComponent<CaptionView>();
            caption.Background = caption.gameObject.AddComponent<UnityEngine.UI.Image>();
            caption.Text = caption.gameObject.AddComponent<TMPro.TextMeshProUGUI>();

            // Before the caption is bound, the player does not take the select action.
            Assert.False(player.OnInput(Fake.Of<IController>(), ActionType.SelectOption));
            caption.Initialize(player);

            // Once the caption is initialized, one select is taken and the caption index is 2.
            Assert.True(player.OnInput(Fake.Of<IController>(), ActionType.SelectOption));
            Assert.Equal(2, player.CurrentCaptionIndex);
        }

        [Fact]
        public void TheMapAvatarStandsAtItsLevelAndVanishesWhenHidden()
        {
            var art = new Texture2D(1, 1, TextureFormat.RGBA32, false);
            var frames = new[] { Sprite.Create(art, new Rect(), Vector2.zero), Sprite.Create(art, new Rect(), Vector2.zero) };
            new GameObject("CharacterAnimationManager").AddComponent<CharacterAnimationView>().CharacterBaseFrames = frames;
            var avatar = new OverworldAvatar(null, AvatarType.LichKing) { IsPlayer = true, AvatarPosition = new Common.Models.Utilities.Vector2(3f, 2f), AvatarXOffset = 0.5f };
            var view = new GameObject("Avatar").AddComponent<AvatarView>();

            view.Initialize(avatar);

            // x is the position's 3 plus the 0.5 offset (3.5), y is the position's 2 negated (-2),
            // and z is -3.
            Assert.Equal(new Vector3(3.5f, -2f, -3f), view.transform.localPosition);
            // The avatar's first frame is the second sprite, not the first.
            Assert.Same(frames[1], view.GetComponent<SpriteRenderer>().sprite);
            avatar.IsHidden = true;
            // Called directly so the hidden flag is read without running a frame.
            view.Update();
            Assert.Null(view.GetComponent<SpriteRenderer>().sprite);
        }

        [Fact]
        public void EveryStatAModeShowsInTheResultsLobbyHasALabel()
        {
            foreach (MatchModeSettings mode in new Settings().MatchModesAvailable)
            {
                foreach (var stat in mode.LobbyStats)
                {
                    // The message names the mode and the stat, so a failure shows which label is
                    // missing.
                    Assert.True(ConfigureStatsView.StatLabels.ContainsKey(stat), mode.ModeType + ": " + stat);
                }
            }
        }
    }
}
