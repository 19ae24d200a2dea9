/*
 * Drives one player's slot on the arcade configure screen, bound to a SimulationToConfigure as
 * DataContext and to a shared Configuring object passed in through SetConfiguring. OnInitialize
 * creates the pooled profile view and plays the intro animation, and SetConfiguring must follow
 * it, since it sizes that profile, sets the header title and runs the first UpdateVisuals pass.
 * Each frame, Update calls UpdateVisuals again. That call swaps between the panel and an avatar
 * selection view when the configuring state changes, and in the multiplayer menu it rebuilds the
 * prompt list only when the computed permissions differ from the last build. Single-player slots
 * get a column of side buttons instead, and the buttons are registered with ChallengesView paired
 * with an ActionType; tweens on this view are killed on disable and on soft destroy.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Unity.Assets.Games;
using Bellalin.Unity.Assets.Leaderboards;
using Bellalin.Unity.Assets.Lobby;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI.ModernUI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace Bellalin.Unity.Assets.Simulations
{
    public class ArcadeConfigureSimulationView : ViewBase<SimulationToConfigure>
    {
        /// <summary>
        /// Holds the same hex color literal that STAT_STRING_FORMAT embeds in its color tag.
        /// </summary>
        public const string NORMAL_LABEL_COLOR = "#FFAE5FFF";
        /// <summary>
        /// Format for one stat line: label {0} inside a TextMeshPro color tag followed by a colon,
        /// then value {1} and a newline so lines can be appended; label Score with value 120 gives
        /// the colored "Score:" then " 120" and a line break.
        /// </summary>
        private const string STAT_STRING_FORMAT = "<color=#FFAE5FFF>{0}:</color> {1}\n";
        /// <summary>
        /// Sets the length of the medalViews array.
        /// </summary>
        private const int MAX_NUMBER_OF_MEDALS = 3;

        /// <summary>
        /// Timing and easing values set in the Unity inspector.
        /// </summary>
        [Header("Exp Animation")]
        public float DelayBeforeScorePop;
        public float DelayBeforeFirstMedal;
        public float DurationBetweenMedals;
        public float ExpRaiseDuration;
        public Ease ExpRaiseEase;

        [Header("Prefabs")]
        public GameObject MedalPrefab;
        public GameObject OptionPrefab;
        public GameObject ProfilePrefab;
        public GameObject SlotButtonPrefab;
        public GameObject AvatarSelectPrefab;
        public GameObject MedalsAndStatsPrefab;

        [Header("Links")]
        public TMP_Text HeaderText;
        public TMP_Text FirstOptionText;
        public TMP_Text SecondOptionText;
        public TMP_Text ThirdOptionText;
        public TMP_Text FourthOptionText;
        public GameObject ScoreContainer;
        public TMP_Text ScoreLabelText;
        public TMP_Text ScoreAmountText;
        public GameObject StatsContainer;
        public TMP_Text StatsText;
        public Transform OptionsParent;
        public Transform MedalsParent;
        public Transform Panel;
        public TMP_Text ReadyText;
        public Transform ReadyContainer;
        public TMP_Text ModifierText;
        public Button Background;
        public Transform SideContainer;
        public UIPanelAnimation TransitionAnimation;

        /// <summary>
        /// Set on the first Update that has a DataContext, and reset to false by OnInitialize.
        /// </summary>
        private bool launchedAnimations;
        /// <summary>
        /// Keeps AnimateOut from being restarted on every frame while configuring stays complete.
        /// </summary>
        private bool playingExitAnimation;
        private ArcadeConfigureSimulationMedalView[] medalViews = new ArcadeConfigureSimulationMedalView[MAX_NUMBER_OF_MEDALS];
        private ConfigureAvatarSelectionView selectAvatar;
        /// <summary>
        /// Shared configuring model, null until SetConfiguring runs; Update can run before that, so
        /// the per-frame paths check it for null.
        /// </summary>
        private Configuring configuring;
        /// <summary>
        /// Nullable so that it starts as null and the first comparison in UpdateMultiplayerOptions
        /// cannot match.
        /// </summary>
        private PlayerType? playerType;
        /// <summary>
        /// Last ConfiguringState seen by UpdateVisuals; only a change from this value triggers the
        /// panel and avatar swap.
        /// </summary>
        private ConfiguringState currentState;
        private PlayerProfileView profile;
        /// <summary>
        /// These flags, previousPlayerState and joinState hold the values from the last rebuild of
        /// the multiplayer prompts, and UpdateMultiplayerOptions compares fresh values against them
        /// to skip rebuilding.
        /// </summary>
        private bool canChangeCharacter;
        private bool canChangeSettings;
        private bool canChangeDifficulty;
        private bool canChangeHandicap;
        private PlayerState? previousPlayerState;
        private JoinState joinState;
        private bool canViewProfile;

        private ArcadeMedalsAndStats statsAndMedals;

        /// <summary>
        /// Last screenshot state applied to SideContainer, so SetActive is called only when that
        /// state flips.
        /// </summary>
        private bool hideSideContainer;

        public ArcadeConfigureSimulationView()
        {
        }

        public void SetConfiguring(Configuring configuring)
        {
            // Stored first because UpdateVisuals and the layout code below read this field.
            this.configuring = configuring;

            // Set the title
            if (!DataContext.IsSinglePlayer)
            {
                // do nothing
            }
            else if (DataContext.IsStoryMode)
            {
                // When the story entitlement is Unlocked the header shows the storyline complete
                // text instead of a world and level.
                if (DataContext.Profile.Entitlement.CanPlayStory == FeatureAvailability.Unlocked)
                {
                    HeaderText.text = Strings.Localize(StringId.StorylineComplete);
                }
                else
                {
                    // Levels are 0 indexed internally so adjust
                    int worldIndex = DataContext.Profile.SelectedLevelId / 100;
                    // With SelectedLevelId 203, worldIndex is 203 / 100 = 2 and levelIndex is 1 +
                    // 203 % 100 = 4; both feed the OverworldLevel string, which becomes the
                    // argument of the mode name string.
                    int levelIndex = 1 + DataContext.Profile.SelectedLevelId % 100;
                    HeaderText.text = Strings.Localize(configuring.ModeName, Strings.Localize(StringId.OverworldLevel, worldIndex, levelIndex));
                }
            }
            else
            {
                HeaderText.text = Strings.Localize(configuring.ModeName);
            }

            // First-time pass: records the current state and may create the stats view and the
            // single-player side buttons.
            UpdateVisuals(true);

            // Setup expo defaults
            RectTransform canvasTransform = Panel.GetComponent<RectTransform>();
            // profile is created in OnInitialize, so that must have run before this call or this
            // line throws.
            RectTransform childTransform = profile.GetComponent<RectTransform>();
            childTransform.pivot = new Vector2(0.5f, 0.5f);
            // In the multiplayer menu the profile spans the panel width minus 40 units and
            // clicking the background selects this slot; otherwise it gets a fixed width of 462.
            if (this.configuring.IsMultiplayerMenu)
            {
                childTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, canvasTransform.sizeDelta.x - 40f);
                Background.onClick.AddListener(SelectSlot);
            }
            else
            {
                childTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 462);
            }
        }

        private void SelectSlot()
        {
            // Only the host's own slot moves the selection, to this slot's index; clicks on other
            // slots change nothing.
            if (configuring.HostSimulation == DataContext)
            {
                configuring.SelectedIndex = DataContext.Slot;
            }
        }

        public void SetPosition(Vector3 position)
        {
        }

        // Update is called once per frame
        public void Update()
        {
            // Nothing is drawn or checked until a DataContext is bound.
            if (DataContext == null)
            {
                return;
            }

            if (!launchedAnimations)
            {
                launchedAnimations = true;
            }

            UpdateVisuals(false);

            // Check if we are complete
            if (configuring != null && configuring.IsComplete && !configuring.IsNavigatingToSettings)
            {
                // Completion stays true across frames, so this flag starts the exit animation only
                // once.
                if (!playingExitAnimation)
                {
                    playingExitAnimation = true;
                    // Animate out
                    TransitionAnimation.AnimateOut(false, 0.25f);
                }
            }

            // The modifier flip replays only for infinite puzzle mode with modifier entitlement,
            // and only when the active modifiers were marked dirty.
            if (configuring != null &&
                DataContext.Settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle &&
                DataContext.Profile.Entitlement.CanUseInfinipuzzleModifiers &&
                configuring.ActiveModifiers.IsDirty)
            {
                // the flip synchronization with the SimulationModifierDescription delegate
                // makes assumptions about the state of the tweens.
                // if previous tweens didn't complete (player exited early), complete them now
                DOTween.Complete("ModifierFlipPre", false);
                // With both tweens forced to their end state, the restart below always begins from
                // a known position.
                DOTween.Complete("ModifierFlipPost", false);

                // Clearing the flag before the restart makes the flip run once per change rather
                // than every frame.
                configuring.ActiveModifiers.IsDirty = false;

                // Only the first half is restarted here; ModifierMidFlip swaps the label text and
                // restarts the second half.
                DOTween.Restart("ModifierFlipPre", true);
            }
        }

        public void LateUpdate()
        {
            // Hides the side buttons while GameStateBase reports a screenshot in progress and
            // shows them again afterwards, touching SetActive only on a change.
            if (SideContainer != null && GameStateBase.TakingScreenshot != hideSideContainer)
            {
                hideSideContainer = GameStateBase.TakingScreenshot;
                SideContainer.gameObject.SetActive(!hideSideContainer);
            }
        }

        public void OnDisable()
        {
            // Kills tweens on this transform, the score container and the modifier label's parent
            // so none keep running on a disabled object.
            transform.DOKill();

            if (ScoreContainer != null)
            {
                ScoreContainer.transform.DOKill();
            }

            if (ModifierText != null)
            {
                ModifierText.transform.parent.DOKill();
            }
        }

        public override void SoftDestroy()
        {
            // The same tweens are killed before the base soft destroy so none act on the object
            // once it has been released.
            transform.DOKill();

            if (ScoreContainer != null)
            {
                ScoreContainer.transform.DOKill();
            }

            if (ModifierText != null)
            {
                ModifierText.transform.parent.DOKill();
            }

            base.SoftDestroy();
        }

        public override void SoftDestroyChildren()
        {
            // Child views owned by this slot are released after the base children.
            base.SoftDestroyChildren();

            if (profile != null)
            {
                profile.SoftDestroy();
            }

            if (selectAvatar != null)
            {
                selectAvatar.SoftDestroy();
                selectAvatar.gameObject.SetActive(false);
                selectAvatar = null;
                // Panel is reactivated because UpdateVisuals hides it while the avatar selection
                // is visible.
                Panel.gameObject.SetActive(true);
            }

            if (statsAndMedals != null)
            {
                statsAndMedals.SoftDestroy();
                // Clearing the reference lets the next first-time UpdateVisuals build a fresh
                // stats view.
                statsAndMedals = null;
            }
        }

        public void ModifierMidFlip()
        {
            // Reads the current modifier description at the midpoint so the label changes while it
            // is turned away, then restarts the second half of the flip.
            ConfigurationModifierDescription description = configuring.ActiveModifiers;
            ModifierText.text = Strings.Localize(description.StringId, description.Arguments);
            DOTween.Restart("ModifierFlipPost", true);
        }

        private void UpdateVisuals(bool firstTime)
        {
            // Multiplayer prompts are refreshed on every pass; UpdateMultiplayerOptions itself
            // decides whether anything needs rebuilding.
            if (configuring != null && configuring.IsMultiplayerMenu)
            {
                UpdateMultiplayerOptions();
            }

            if (firstTime)
            {
                // Seeds currentState so the else branch reacts only to later changes.
                currentState = DataContext.CurrentConfiguringState;

                // Creating extra UI for stats and medals only for local controllers
                if (DataContext.CurrentConfiguringState == ConfiguringState.ShowingStats &&
                    DataContext.PlayerTypeForDisplay.IsHumanOrRobot())
                {
                    if (statsAndMedals == null)
                    {
                        // Created once; a second first-time call reuses the existing view unless
                        // SoftDestroyChildren cleared it.
                        ArcadeMedalsAndStats medalsAndStats = GameObject.Instantiate(MedalsAndStatsPrefab).GetComponent<ArcadeMedalsAndStats>();
                        medalsAndStats.transform.SetParent(Panel);
                        medalsAndStats.transform.localScale = Vector3.one;

                        // Stretch it
                        RectTransform transform = medalsAndStats.GetComponent<RectTransform>();
                        transform.pivot = new Vector2(0.5f, 0.5f);
                        transform.anchorMin = new Vector2(0f, 0f);
                        transform.anchorMax = new Vector2(1f, 1f);
                        transform.offsetMin = new Vector2(0f, 0f);
                        // Anchors stretch the view over the whole panel, with its top edge pulled
                        // down by 320 units.
                        transform.offsetMax = new Vector2(0f, -320f);

                        medalsAndStats.Initialize(DataContext);
                        medalsAndStats.SetConfiguring(configuring);

                        statsAndMedals = medalsAndStats;
                    }

                    // Side buttons are created only in the same stats case, and only for
                    // single-player slots.
                    if (DataContext.IsSinglePlayer)
                    {
                        // Create the little options button
                        CreateSinglePlayerOptions();
                    }
                }
            }
            else if (currentState != DataContext.CurrentConfiguringState)
            {
                currentState = DataContext.CurrentConfiguringState;

                // The avatar selection view is created lazily on the first entry into that state
                // and kept for later entries.
                if (DataContext.CurrentConfiguringState == ConfiguringState.ShowingAvatarSelection && selectAvatar == null)
                {
                    selectAvatar = GameObject.Instantiate(AvatarSelectPrefab).GetComponent<ConfigureAvatarSelectionView>();
                    selectAvatar.transform.SetParent(transform);
                    selectAvatar.transform.localScale = Vector3.one;
                    selectAvatar.transform.localPosition = new Vector3(0f, -25f);
                    selectAvatar.Initialize(DataContext.AvatarSelector);
                }

                // Panel and avatar selection are shown exclusively: whenever the state is
                // ShowingAvatarSelection the panel is hidden.
                if (selectAvatar != null)
                {
                    selectAvatar.gameObject.SetActive(DataContext.CurrentConfiguringState == ConfiguringState.ShowingAvatarSelection);
                    Panel.gameObject.SetActive(!(DataContext.CurrentConfiguringState == ConfiguringState.ShowingAvatarSelection));
                }
                else
                {
                    Panel.gameObject.SetActive(!(currentState == ConfiguringState.ShowingAvatarSelection));
                }

                // Medals are hidden when options are shown, and are not shown again in this code.
                if (currentState == ConfiguringState.ShowingOptions && MedalsParent != null &&
                    MedalsParent.gameObject.activeSelf)
                {
                    MedalsParent.gameObject.SetActive(false);
                }
            }
        }

        private void CreateSinglePlayerOptions()
        {
            bool modifierTextActive = false;
            // Without a configuring object the brag entry is Empty and is left out.
            StringId bragString = configuring != null ? configuring.BragButtonString : StringId.Empty;

            // The two lists are parallel: the label at index i is registered with the action at
            // index i, so entries must always be added in pairs.
            List<StringId> strings = new List<StringId>();
            List<ActionType> actions = new List<ActionType>();
            // Story mode lists brag (if any), next puzzle and profile; there is no settings or
            // leaderboard entry.
            if (DataContext.IsStoryMode)
            {
                if (bragString != StringId.Empty)
                {
                    strings.Add(configuring.BragButtonString);
                    actions.Add(ActionType.OpenProfile);
                }

                strings.Add(StringId.NextPuzzle);
                actions.Add(ActionType.SetReady);

                strings.Add(StringId.ViewPlayerProfile);
                actions.Add(ActionType.OpenProfile);
            }
            else if (DataContext.IsSinglePlayer)
            {
                if (DataContext.IsInfinipuzzle &&
                    DataContext.Profile.Entitlement.CanUseInfinipuzzleModifiers)
                {
                    // Marks the modifier label as used so it is not hidden at the end of this
                    // method.
                    modifierTextActive = true;

                    // Set the label instead of the internal value so we show the current value during
                    // the first flip animation
                    configuring.ActiveModifiers.IsDirty = false;
                    ConfigurationModifierDescription description = configuring.ActiveModifiers;
                    ModifierText.text = Strings.Localize(description.StringId, description.Arguments);

                    // For example with no brag text and leaderboards supported, this branch yields
                    // four buttons: ConfigureModifiers/Pause, OpenSettings/Change,
                    // ViewLeaderboards/ChangeHandicap and ViewPlayerProfile/OpenProfile.
                    strings.Add(StringId.ConfigureModifiers);
                    actions.Add(ActionType.Pause);

                    if (bragString != StringId.Empty)
                    {
                        strings.Add(bragString);
                        actions.Add(ActionType.OpenProfile);
                    }

                    strings.Add(StringId.OpenSettings);
                    actions.Add(ActionType.Change);

                    if (DataContext.SupportsLeaderboard)
                    {
                        strings.Add(StringId.ViewLeaderboards);
                        actions.Add(ActionType.ChangeHandicap);
                    }

                    strings.Add(StringId.ViewPlayerProfile);
                    actions.Add(ActionType.OpenProfile);
                }
                else
                {
                    // Without modifiers the rest of the list matches the branch above minus the
                    // ConfigureModifiers entry.
                    ModifierText.gameObject.SetActive(false);

                    if (bragString != StringId.Empty)
                    {
                        strings.Add(bragString);
                        actions.Add(ActionType.OpenProfile);
                    }

                    strings.Add(StringId.OpenSettings);
                    actions.Add(ActionType.Change);

                    if (DataContext.SupportsLeaderboard)
                    {
                        strings.Add(StringId.ViewLeaderboards);
                        actions.Add(ActionType.ChangeHandicap);
                    }

                    strings.Add(StringId.ViewPlayerProfile);
                    actions.Add(ActionType.OpenProfile);
                }
            }

            // create the side buttons
            for (int i = 0; i < strings.Count; ++i)
            {
                StringId label = strings[i];
                // Any Empty label gets no button; its action is skipped with it because both lists
                // share the index.
                if (label == StringId.Empty)
                {
                    continue;
                }

                SlotButtonView slotButton = GameObject.Instantiate(SlotButtonPrefab).GetComponent<SlotButtonView>();
                slotButton.Label.text = Strings.Localize(label,
                    DataContext.PlatformType, DataContext.PlatformServicesType);

                // Each side button is registered on its own call with its single paired action.
                ChallengesView.RegisterButtons(new[] { slotButton.gameObject }, new[] { actions[i] });

                // SetParent with false keeps the local layout values instead of preserving world
                // position.
                slotButton.transform.SetParent(SideContainer.transform, false);
                slotButton.transform.localScale = Vector3.one;
            }

            // The modifier label's parent is hidden whenever the modifier branch was not taken.
            if (!modifierTextActive && ModifierText != null)
            {
                ModifierText.transform.parent.gameObject.SetActive(false);
            }
        }

        private void UpdateMultiplayerOptions()
        {
            // Every permission below requires this slot to be showing options, so all prompts drop
            // when it leaves that state.
            bool inSlot = DataContext.CurrentConfiguringState == ConfiguringState.ShowingOptions;

            // Update the options based on the player's state
            bool canChangeCharacter = DataContext.Player.PlayerType == PlayerType.Local && inSlot;
            // Settings and handicap read the stored field this.canChangeCharacter, i.e. the value
            // from the previous rebuild, not the local computed just above.
            bool canChangeSettings = this.canChangeCharacter && !DataContext.IsSinglePlayer && inSlot;
            bool canChangeDifficulty =
                    !DataContext.Player.PlayerType.IsHuman() &&
                    DataContext.IsSelected &&
                    inSlot;
            // Profile viewing needs a network profile, a selected slot and the configuring object
            // allowing the button.
            bool canViewProfile =
                    DataContext.Player.Profile != null &&
                    DataContext.Player.Profile.HasNetworkProfile &&
                    DataContext.IsSelected &&
                    configuring != null &&
                    configuring.ShowSelectProfileButton &&
                    inSlot;

            bool canChangeHandicap = this.canChangeCharacter &&
                                     !DataContext.IsSinglePlayer &&
                                     ExpoSettings.Instance.AllowChangingHandicap &&
                                     inSlot;
            bool canSelectHotSeatPlayer = canChangeCharacter;

            PlayerState playerState = DataContext.Player.PlayerState;
            JoinState joinState = JoinState.None;
            // Join prompts exist only for a non-human player with an assigned local controller; a
            // controller that is already joining gets the in-progress state.
            if (!DataContext.Player.IsHuman && DataContext.Player.LocalController.Id != ControllerId.None && inSlot)
            {
                joinState = DataContext.Player.LocalController.IsJoining ? JoinState.JoinInProgress : JoinState.CanJoin;
            }

            // Without configuring nothing is built, and the cached values are left unchanged so a
            // later call still sees a difference.
            if (configuring == null)
            {
                return;
            }

            // Check if anything changed
            if (this.canChangeCharacter == canChangeCharacter &&
                this.canChangeSettings == canChangeSettings &&
                this.canChangeDifficulty == canChangeDifficulty &&
                this.canChangeHandicap == canChangeHandicap &&
                this.canViewProfile == canViewProfile &&
                playerType == DataContext.PlayerTypeForDisplay &&
                playerState == previousPlayerState &&
                joinState == this.joinState)
            {
                // Nothing changed since the last rebuild, so existing prompts stay; the first call
                // with configuring set never ends here because previousPlayerState starts null.
                return;
            }

            // Filled in display order and handed to ChallengesView at the end as paired arrays.
            List<GameObject> buttonObjects = new List<GameObject>();
            List<ActionType> buttonActions = new List<ActionType>();

            this.canChangeCharacter = canChangeCharacter;
            this.canChangeSettings = canChangeSettings;
            this.canChangeDifficulty = canChangeDifficulty;
            this.canChangeHandicap = canChangeHandicap;
            this.canViewProfile = canViewProfile;
            this.joinState = joinState;
            this.previousPlayerState = playerState;
            playerType = DataContext.PlayerTypeForDisplay;

            // Destroy the current options
            while (OptionsParent.childCount > 0)
            {
                // Detaching before Destroy matters because Unity destroys at frame end; without
                // SetParent(null) childCount would never drop and the loop would not end.
                Transform pooledChild = OptionsParent.GetChild(0);
                pooledChild.SetParent(null);
                GameObject.Destroy(pooledChild.gameObject);
            }

            // Humans see prompts for their own controller's input type; other players use the
            // configuring object's input type.
            PlatformType inputType = DataContext.Player.IsHuman ?
                                        DataContext.Player.LocalController.PlatformInputType :
                                        configuring.PlatformInputType;

            // Add in new options
            if (canViewProfile)
            {
                TextMeshProUGUI profileOption = GameObject.Instantiate(OptionPrefab).GetComponent<TextMeshProUGUI>();
                profileOption.transform.SetParent(OptionsParent);
                profileOption.transform.localScale = Vector3.one;
                profileOption.text = Strings.Localize(StringId.ViewProfileKeyPrompt,
                    configuring.PlatformInputType, DataContext.PlatformServicesType);

                buttonObjects.Add(profileOption.gameObject);
                buttonActions.Add(ActionType.OpenProfile);
            }

            if (canChangeDifficulty)
            {
                TextMeshProUGUI difficultyOption = GameObject.Instantiate(OptionPrefab).GetComponent<TextMeshProUGUI>();
                difficultyOption.transform.SetParent(OptionsParent);
                difficultyOption.transform.localScale = Vector3.one;
                difficultyOption.text = Strings.Localize(StringId.ChangeDifficulty,
                    inputType, DataContext.PlatformServicesType);

                buttonObjects.Add(difficultyOption.gameObject);
                buttonActions.Add(ActionType.CloseMenu);
            }

            if (canChangeCharacter)
            {
                TextMeshProUGUI characterOption = GameObject.Instantiate(OptionPrefab).GetComponent<TextMeshProUGUI>();
                characterOption.transform.SetParent(OptionsParent);
                characterOption.transform.localScale = Vector3.one;
                characterOption.text = Strings.Localize(StringId.OpenSettings,
                    inputType, DataContext.PlatformServicesType);

                buttonObjects.Add(characterOption.gameObject);
                buttonActions.Add(ActionType.Change);
            }

            if (canChangeSettings)
            {
                TextMeshProUGUI playerSettingsOption = GameObject.Instantiate(OptionPrefab).GetComponent<TextMeshProUGUI>();
                playerSettingsOption.transform.SetParent(OptionsParent);
                playerSettingsOption.transform.localScale = Vector3.one;
                playerSettingsOption.text = Strings.Localize(StringId.OpenSettings,
                    inputType, DataContext.PlatformServicesType);

                buttonObjects.Add(playerSettingsOption.gameObject);
                buttonActions.Add(ActionType.Pause);
            }

            if (canChangeHandicap)
            {
                TextMeshProUGUI handicapOption = GameObject.Instantiate(OptionPrefab).GetComponent<TextMeshProUGUI>();
                handicapOption.transform.SetParent(OptionsParent);
                handicapOption.transform.localScale = Vector3.one;
                handicapOption.text = Strings.Localize(StringId.ChangeHandicap,
                    inputType, DataContext.PlatformServicesType);

                buttonObjects.Add(handicapOption.gameObject);
                buttonActions.Add(ActionType.ChangeHandicap);
            }

            // The ready container is shown only for human or robot display types.
            if (ReadyContainer != null)
            {
                if (!DataContext.Player.PlayerTypeForDisplay.IsHumanOrRobot())
                {
                    ReadyContainer.gameObject.SetActive(false);
                }
                else
                {
                    ReadyContainer.gameObject.SetActive(true);
                }
            }

            // Ready system players show only a cross sprite, and that button is not registered.
            // Other ready players get a localized prompt bound to OpenProfile. Players who
            // are not ready get a checkmark bound to SetReady.
            if (playerState == PlayerState.Ready)
            {
                if (DataContext.Player.PlayerType == PlayerType.Service)
                {
                    ReadyText.text = "<sprite=\"PlatformButtons\" name=\"Cross\" />";
                }
                else
                {
                    ReadyText.text = Strings.Localize(StringId.LobbyViewProfileKeyPrompt,
                        inputType, DataContext.PlatformServicesType);

                    buttonObjects.Add(ReadyText.transform.parent.gameObject);
                    buttonActions.Add(ActionType.OpenProfile);
                }
            }
            else
            {
                ReadyText.text = "<sprite=\"PlatformButtons\" name=\"Checkmark\" />";

                buttonObjects.Add(ReadyText.transform.parent.gameObject);
                buttonActions.Add(ActionType.SetReady);
            }

            // The hot seat option follows canChangeCharacter and is bound to OpenProfile when
            // ready, SetReady otherwise.
            if (canSelectHotSeatPlayer)
            {
                TextMeshProUGUI playerOption = GameObject.Instantiate(OptionPrefab).GetComponent<TextMeshProUGUI>();
                playerOption.transform.SetParent(OptionsParent);
                playerOption.transform.localScale = Vector3.one;

                if (playerState == PlayerState.Ready)
                {
                    playerOption.text = Strings.Localize(StringId.LobbyViewProfileKeyPrompt,
                        inputType, DataContext.PlatformServicesType);

                    buttonObjects.Add(playerOption.gameObject);
                    buttonActions.Add(ActionType.OpenProfile);
                }
                else
                {
                    playerOption.text = Strings.Localize(StringId.LobbyViewProfileKeyPrompt,
                        inputType, DataContext.PlatformServicesType);

                    buttonObjects.Add(playerOption.gameObject);
                    buttonActions.Add(ActionType.SetReady);
                }
            }

            // The join option text depends on joinState: a drop prompt while joining, a start key
            // prompt otherwise.
            if (joinState != JoinState.None)
            {
                TextMeshProUGUI joinOption = GameObject.Instantiate(OptionPrefab).GetComponent<TextMeshProUGUI>();
                joinOption.transform.SetParent(OptionsParent);
                joinOption.transform.localScale = Vector3.one;
                joinOption.text = joinState == JoinState.JoinInProgress ?
                    Strings.Localize(StringId.DropFromGame) :
                    Strings.Localize(StringId.StartKeyPrompt, DataContext.PlatformType, DataContext.PlatformServicesType);
            }

            // Registers all collected prompts in one call, pairing objects and actions by index.
            ChallengesView.RegisterButtons(buttonObjects.ToArray(), buttonActions.ToArray());
        }

        protected override void OnInitialize()
        {
            if (ScoreContainer != null)
            {
                ScoreContainer.SetActive(false);
            }

            // The profile view is taken from the pool, parented under Panel and bound to this
            // slot's DataContext.
            profile = ViewFactory.CreateFromPool<ILobbySlot, PlayerProfileView>(
                DataContext,
                ProfilePrefab,
                ViewType.PlayerProfileView,
                Panel).GetComponent<PlayerProfileView>();

            // Single-player slots place the profile at a different fixed vertical offset than
            // multiplayer slots.
            float offset = DataContext.IsSinglePlayer ? -230f : -244f;

            profile.transform.localPosition = new Vector3(0f, offset);

            RectTransform rt = profile.GetComponent<RectTransform>();

            // Reset so a pooled view reused for a new DataContext starts again from the
            // first-frame state.
            launchedAnimations = false;

            // Plays the entry animation with the same 0.25 duration used for the exit in Update.
            TransitionAnimation.AnimateIn(false, 0.25f);
        }
    }
}
