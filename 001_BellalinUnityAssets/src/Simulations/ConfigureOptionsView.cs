/*
 * Shows the button prompts under a player's configuration panel. A join prompt appears for a
 * non-human player with a local controller, and a label lists the actions the player can currently
 * take. Update recomputes each frame which prompts apply, but rebuilds the label only when one of
 * them or the player's state changes. No prompt text is written, and the stored flags are not
 * updated, until a Configuring is set through SetConfiguring. Both text objects are created from
 * prefabs the first time they are needed.
 */
namespace Bellalin.Unity.Assets.Simulations
{
    using System.Text;
    using Common.Models.Input;
    using Common.Models.Lobby;
    using Common.Models.Players;
    using Common.Models.Resources;
    using Common.Models.Settings;
    using Resources;
    using TMPro;
    using UnityEngine;

    public class ConfigureOptionsView : ViewBase<SimulationToConfigure>
    {
        public GameObject JoinPrefab;
        public GameObject LabelsPrefab;

        private Transform joinPrompt;
        private TextMeshPro options;
        /// <summary>
        /// Last computed prompt flags, compared each Update so the text is rebuilt only when
        /// something changes.
        /// </summary>
        private bool canChangeCharacter;
        private bool canChangeSettings;
        private bool canChangeDifficulty;
        private bool canChangeHandicap;

        private Configuring configuring;

        /// <summary>
        /// Starts false, so the join prompt is created the first time joining becomes possible and
        /// is only toggled after that.
        /// </summary>
        private bool canJoin;
        private PlayerState previousPlayerState;

        public void SetConfiguring(Configuring configuring)
        {
            this.configuring = configuring;
            // Rebuilds at once with the flags from the last change check; the next Update corrects
            // any that are out of date.
            this.RebuildString();
        }

        public void Update()
        {
            this.UpdateOptions();            
        }

        protected override void OnInitialize()
        {            
        }

        private void UpdateOptions()
        {
            bool selectingHero = this.DataContext.Player.PlayerType == PlayerType.Local;
            // The settings and handicap flags read the stored canChangeCharacter rather than
            // selectingHero. After a switch to a local player, they therefore turn on one Update
            // later, and the change check picks that up.
            bool selectingSettings = this.canChangeCharacter && !this.DataContext.IsSinglePlayer;
            bool selectingDifficulty = this.DataContext.Player.IsRobot && this.DataContext.IsSelected;
            bool selectingHandicap = this.canChangeCharacter && !this.DataContext.IsSinglePlayer && ExpoSettings.Instance.AllowChangingHandicap;
            var state = this.DataContext.Player.PlayerState;

            // A player can join when it is not human but has a local controller assigned.
            bool canJoin = !this.DataContext.Player.IsHuman && this.DataContext.Player.LocalController.Id != ControllerId.None;
            if (canJoin != this.canJoin)
            {
                if (this.joinPrompt == null)
                {
                    GameObject joinObj = Object.Instantiate<GameObject>(this.JoinPrefab);
                    joinObj.transform.SetParent(this.transform);
                    joinObj.transform.localPosition = new Vector3(-2f, 0f, -4f);
                    var textMesh = joinObj.GetComponent<TextMeshPro>();
                    textMesh.text = Strings.Localize(
                        StringId.StartKeyPrompt,
                        this.DataContext.Player.LocalController.PlatformInputType,
                        this.DataContext.Settings.GameServiceSettings.PlatformServicesType);
                    this.joinPrompt = joinObj.transform;
                }

                this.canJoin = canJoin;
                this.joinPrompt.gameObject.SetActive(canJoin);
            }
            
            if (this.configuring != null && 
                (selectingHero != this.canChangeCharacter ||
                selectingSettings != this.canChangeSettings ||
                selectingDifficulty != this.canChangeDifficulty ||
                selectingHandicap != this.canChangeHandicap ||
                state != this.previousPlayerState))
            {                
                this.canChangeCharacter = selectingHero;
                this.canChangeSettings = selectingSettings;
                this.canChangeDifficulty = selectingDifficulty;
                this.canChangeHandicap = selectingHandicap;
                this.previousPlayerState = state;

                this.RebuildString();
            }
        }

        private void RebuildString()
        {
            if (this.configuring == null)
            {
                return;
            }

            // Robots take the input type from Configuring, while other players use their own local
            // controller's type.
            var config = this.DataContext.Player.IsRobot 
                ? this.configuring.PlatformInputType 
                : this.DataContext.Player.LocalController.PlatformInputType;

            var sb = new StringBuilder();
            if (this.canChangeDifficulty)
            {
                sb.AppendLine(Strings.Localize(StringId.ChangeDifficulty, config, this.DataContext.Settings.GameServiceSettings.PlatformServicesType));
            }

            if (this.canChangeCharacter)
            {
                sb.AppendLine(Strings.Localize(StringId.CommitChangeCharacter, config, this.DataContext.Settings.GameServiceSettings.PlatformServicesType));
            }

            if (this.canChangeSettings)
            {
                sb.AppendLine(Strings.Localize(StringId.OpenSettings, config, this.DataContext.Settings.GameServiceSettings.PlatformServicesType));
            }

            if (this.canChangeHandicap)
            {
                sb.AppendLine(Strings.Localize(StringId.ChangeHandicap, config, this.DataContext.Settings.GameServiceSettings.PlatformServicesType));
            }
            
            if (this.DataContext.Player.IsHuman)
            {
                // Story mode takes priority over single player, which takes priority over the
                // ready state. A human in a multiplayer lobby sees Ready once ready, and the
                // mark-as-ready prompt otherwise.
                StringId key;
                if (this.DataContext.IsStoryMode)
                {
                    key = StringId.NextPuzzle;
                }
                else if (this.DataContext.IsSinglePlayer)
                {
                    key = StringId.PlayAgain;
                }
                else if (this.DataContext.Player.PlayerState == PlayerState.Ready)
                {
                    key = StringId.Ready;
                }
                else
                {
                    key = StringId.MarkAsReady;
                }

                sb.AppendFormat("<align=center>{0}</align>", Strings.Localize(key, this.DataContext.Player.LocalController.PlatformInputType, this.DataContext.Settings.GameServiceSettings.PlatformServicesType));
            }
            else if (sb.Length > 0)
            {
                // Non-human players get no centered action line, so a blank line ends the list
                // instead.
                sb.AppendLine();
            }

            // With no prompts, no label is created, and an existing label is emptied rather than
            // removed.
            if (sb.Length > 0)
            {
                if (this.options == null)
                {
                    GameObject labelsObj = Object.Instantiate<GameObject>(this.LabelsPrefab);
                    labelsObj.transform.SetParent(this.transform);
                    labelsObj.transform.localPosition = new Vector3(-1.8f, -1.05f, -4f);
                    this.options = labelsObj.GetComponent<TextMeshPro>();
                }

                this.options.text = sb.ToString();
            }
            else if (this.options != null)
            {
                this.options.text = string.Empty;
            }
        }
    }
}
