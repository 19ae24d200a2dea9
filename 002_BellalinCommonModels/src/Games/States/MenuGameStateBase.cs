/*
 * Base for menu screens: a subclass supplies its commands through GetOptions, and Enter wraps each
 * visible one in an AnimatedCommand with a staggered reveal delay to form Options, adding Back on
 * touch or keyboard input unless suppressed. SelectedOptionsIndex is the cursor into Options that
 * all handlers share. Each input handler first resets an out-of-range cursor to 0, and
 * ChangeSelection moves it with wraparound, skipping disabled or hidden entries. OnInput passes
 * each action through every handler in a fixed order, so one action can both change a value and
 * move the cursor. Changes to the title text are signalled through the TitleChanged flag.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States {
    public abstract class MenuGameStateBase : GameStateBase {
        protected readonly ISoundPlayer SoundPlayer;
        /// <summary>
        /// Both title-info backing fields exist so their setters can detect a real change and raise
        /// TitleChanged.
        /// </summary>
        private object[] additionalTitleInfo;
        private StringId additionalTitleInfoFormat;

        protected abstract ICommand[] GetOptions();

        /// <summary>
        /// -1 means nothing is selected yet. Enter then calls ChangeSelection(1), which steps from
        /// -1 to index 0 and lands on index 0 or the first selectable option after it.
        /// </summary>
        protected MenuGameStateBase(GameStateType gameStateType, IController hostController, ISoundPlayer soundPlayer, PlatformServicesType platformSystemType, StringId title)
            : base(gameStateType) {
            HostController = hostController;
            SoundPlayer = soundPlayer;
            PlatformSystemType = platformSystemType;
            this.Title = title;
            SelectedOptionsIndex = -1;
            additionalTitleInfoFormat = StringId.Empty;
        }

        /// <summary>
        /// Index into Options, or -1 when nothing can be selected. Every handler treats a value at
        /// or past Options.Length as 0.
        /// </summary>
        public int SelectedOptionsIndex { get; set; }

        /// <summary>
        /// Built only in Enter, with hidden commands left out. A command's state can still change
        /// afterwards, because GetCommandState is read live.
        /// </summary>
        public AnimatedCommand[] Options { get; private set; }

        public ICommand Back { get; private set; }

        public virtual PlatformType PlatformInputType {
            get { return HostController.PlatformInputType; }
        }

        public virtual PlatformServicesType PlatformSystemType { get; private set; }

        /// <summary>
        /// Keyboard input counts as touch here, so keyboard players also get Back added as a
        /// visible option in Enter.
        /// </summary>
        public override bool IsTouch {
            get {
                return HostController.PlatformInputType == PlatformType.Touch || HostController.PlatformInputType == PlatformType.Keyboard;
            }
        }

        public override bool IsGui {
            get { return true; }
        }

        /// <summary>
        /// Set to true only by the two title-info setters below; nothing in this class clears it.
        /// </summary>
        public bool TitleChanged { get; set; }

        public StringId Title { get; protected set; }

        public object[] AdditionalTitleInfo {
            get { return additionalTitleInfo; }
            // The array is compared by reference. Assigning a new array with equal contents still
            // marks the title as changed, while editing elements of the current array does not.
            protected set {
                if (additionalTitleInfo != value) {
                    additionalTitleInfo = value;
                    TitleChanged = true;
                }
            }
        }

        public StringId AdditionalTitleInfoFormat {
            get { return additionalTitleInfoFormat; }
            protected set {
                if (additionalTitleInfoFormat != value) {
                    additionalTitleInfoFormat = value;
                    TitleChanged = true;
                }
            }
        }

        public bool SuppressBackOnTouch { get; protected set; }

        public bool IsHorizontal { get; protected set; }

        /// <summary>
        /// Passed to each AnimatedCommand as IsTitleCommand when Enter builds Options.
        /// </summary>
        public bool IsTitleMenu {
            get {
                var stateType = this.GameStateType;
                return stateType == GameStateType.Title
                    || stateType == GameStateType.SelectMode
                    || stateType == GameStateType.SelectMultiplayerMode
                    || stateType == GameStateType.SelectExtra
                    || stateType == GameStateType.SelectHostMultiplayer;
            }
        }

        protected IController HostController { get; private set; }

        /// <summary>
        /// Reads the command state live, so an option that became disabled or hidden after Enter
        /// cannot be acted on even while the cursor sits on it.
        /// </summary>
        protected virtual bool CanSelectOption {
            get {
                return SelectedOptionsIndex >= 0
                    && SelectedOptionsIndex < Options.Length
                    && Options[SelectedOptionsIndex].GetCommandState() != CommandState.Disabled
                    && Options[SelectedOptionsIndex].GetCommandState() != CommandState.Hidden;
            }
        }

        protected virtual StringId BackStringId {
            get { return StringId.BackKeyPrompt; }
        }

        protected virtual SoundEffect SelectSound {
            get { return SoundEffect.SelectOption; }
        }

        /// <summary>
        /// Subclasses return true to make TestSelectOption ignore KeyboardEnter entirely.
        /// </summary>
        protected virtual bool OverrideKeyboardEnter {
            get { return false; }
        }

        /// <summary>
        /// Back and Options are rebuilt unless the previous state is an alert and this one is not.
        /// Returning from an alert therefore keeps the existing options, their animations and the
        /// cursor.
        /// </summary>
        public override void Enter(IGameState previousGameState) {
            base.Enter(previousGameState);

            if (previousGameState == null || IsAlert || !previousGameState.IsAlert) {
                Back = GetBack();
                var commands = GetOptions();
                var animatedCommands = new List<AnimatedCommand>();
                for (int index = 0; index < commands.Length; index++) {
                    if (commands[index].GetCommandState() != CommandState.Hidden) {
                        // Each visible command's delay is the base delay plus 0.1 for every
                        // visible command before it. On the very first entry into the title screen
                        // (no previous state) the base is 1.4, so the third visible option starts
                        // at 1.4 + 2 × 0.1 = 1.6.
                        float initialDelay = 0f;
                        float delayStep = 0.1f;
                        if (this.GameStateType == GameStateType.Title && previousGameState == null) {
                            initialDelay = 1.4f;
                        }
                        animatedCommands.Add(new AnimatedCommand(commands[index], initialDelay + animatedCommands.Count * delayStep) { IsTitleCommand = IsTitleMenu });
                    }
                }
                // Back gets no base delay, only 0.1 per option already added. A subclass whose
                // GetOptions already returns Back sets SuppressBackOnTouch; otherwise Back would
                // appear twice.
                if (IsTouch && !SuppressBackOnTouch && Back != null) {
                    animatedCommands.Add(new AnimatedCommand(Back, animatedCommands.Count * 0.1f) { IsTitleCommand = IsTitleMenu });
                }
                Options = animatedCommands.ToArray();
                // A cursor kept from an earlier entry is reused as is. If it falls outside the new
                // Options, the handlers reset it to 0.
                if (SelectedOptionsIndex == -1) {
                    ChangeSelection(1);
                }
            }
        }

        /// <summary>
        /// Advances every option's animation and resets an out-of-range cursor to 0. It then sets
        /// the caller's elapsedTime to 0, so no time is left over for the caller. Does nothing once
        /// the state is complete or before Enter has built Options.
        /// </summary>
        public override void OnUpdate(ref float elapsedTime) {
            if (IsComplete) {
                return;
            }
            if (Options == null) {
                return;
            }
            for (int index = 0; index < Options.Length; index++) {
                if (Options[index] != null) {
                    Options[index].Update(elapsedTime);
                }
            }
            if (SelectedOptionsIndex >= Options.Length) {
                SelectedOptionsIndex = 0;
            }
            elapsedTime = 0f;
        }

        /// <summary>
        /// Unlike OnUpdate, this neither resets the cursor nor zeroes elapsedTime.
        /// </summary>
        public override void UpdateAfterTransition(ref float elapsedTime) {
            for (int index = 0; index < Options.Length; index++) {
                Options[index].Update(elapsedTime);
            }
        }

        /// <summary>
        /// Every handler sees every action, in this order, and the result is always true. Each
        /// handler checks IsComplete itself, so a selection that completes the state stops the
        /// later handlers from acting.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType) {
            if (IsComplete) {
                return true;
            }
            TestSelectOption(controller, inputType);
            TestMenuLeft(controller, inputType);
            TestMenuRight(controller, inputType);
            TestCloseMenuAndPause(controller, inputType);
            TestMenuDown(controller, inputType);
            TestMenuUp(controller, inputType);
            TestSnapLeft(controller, inputType);
            TestSnapRight(controller, inputType);
            return true;
        }

        /// <summary>
        /// The default Back runs NavigateBack and turns disabled once the state has completed.
        /// </summary>
        protected virtual ICommand GetBack() {
            return new SimpleCommand(
                BackStringId,
                NavigateBack,
                () => IsComplete ? CommandState.Disabled : CommandState.Enabled);
        }

        /// <summary>
        /// Steps the cursor by direction (±1) with wraparound until it reaches an option that is
        /// neither Disabled nor Hidden. If no option is Enabled or Selected at all, it sets -1
        /// instead.
        /// </summary>
        protected void ChangeSelection(int direction) {
            bool hasSelectableOption = false;
            for (int index = 0; index < Options.Length; index++) {
                if (Options[index].GetCommandState() == CommandState.Enabled || Options[index].GetCommandState() == CommandState.Selected) {
                    hasSelectableOption = true;
                    break;
                }
            }
            if (!hasSelectableOption) {
                SelectedOptionsIndex = -1;
                return;
            }

            int startIndex = Math.Max(SelectedOptionsIndex, 0);
            bool wasAtStart;
            do {
                wasAtStart = SelectedOptionsIndex == 0;
                // Adding Options.Length keeps the left side non-negative, because C# % keeps the
                // sign of the dividend. With 4 options, index 0 and direction -1 give (0 - 1 + 4)
                // % 4 = 3; index 3 and direction 1 give (3 + 1 + 4) % 4 = 0.
                SelectedOptionsIndex = (SelectedOptionsIndex + direction + Options.Length) % Options.Length;
                var state = Options[SelectedOptionsIndex].GetCommandState();
                if (state != CommandState.Disabled && state != CommandState.Hidden) {
                    break;
                }
            } while (startIndex != SelectedOptionsIndex || !wasAtStart);
        }

        /// <summary>
        /// Select acts as a press for a plain command, or for an argument command with exactly two
        /// options and no ForceRadioButton: it flips the two-way value, plays a sound and executes.
        /// Argument commands with more options, or forced radio buttons, are not executed here;
        /// they change only through left and right.
        /// </summary>
        private void TestSelectOption(IController controller, ActionType inputType) {
            if (ActionTypeHelpers.Matches(inputType, ActionType.KeyboardEnter) && OverrideKeyboardEnter) {
                return;
            }
            if (SelectedOptionsIndex >= Options.Length) {
                SelectedOptionsIndex = 0;
            }
            if (ActionTypeHelpers.Matches(inputType, ActionType.SelectOption) && CanSelectOption && !IsComplete && SelectedOptionsIndex != -1) {
                var selected = Options[SelectedOptionsIndex];
                selected.SetController(controller);
                var argumentCommand = Options[SelectedOptionsIndex].InnerCommand as IArgumentCommand;
                if (argumentCommand == null || argumentCommand.Options.Length == 2 && !argumentCommand.ForceRadioButton) {
                    if (argumentCommand != null) {
                        // 0 becomes 1 and any other index becomes 0, so a two-option value
                        // toggles.
                        argumentCommand.SelectedIndex = argumentCommand.SelectedIndex != 0 ? 0 : 1;
                    }
                    if (argumentCommand == null || argumentCommand.Options.Length == 2) {
                        // Back gets the cancel sound, matched by its inner command's Id. The
                        // puzzle continue and new-game entries and ReturnToMap get their own
                        // sounds, and everything else uses the overridable SelectSound.
                        if (selected.InnerCommand != null && Back != null && selected.InnerCommand.Id == Back.Id) {
                            SoundPlayer.Play(SoundEffect.CancelOption);
                        } else if (selected.InnerCommand != null && (selected.Id == StringId.PlayPuzzleModeContinue || selected.Id == StringId.PlayPuzzleModeNewGame)) {
                            SoundPlayer.Play(SoundEffect.SelectStartGame);
                        } else if (selected.InnerCommand != null && selected.Id == StringId.ReturnToMap) {
                            SoundPlayer.Play(SoundEffect.BackToMap);
                        } else {
                            SoundPlayer.Play(SelectSound);
                        }
                    }
                    selected.Execute();
                }
                // The active command of a compound command runs on select, whether or not the
                // branch above ran.
                var compoundCommand = Options[SelectedOptionsIndex].InnerCommand as CompoundCommand;
                if (compoundCommand != null) {
                    compoundCommand.ActiveCommand.Execute();
                }
            }
        }

        /// <summary>
        /// Left on the selected option does three things. It cycles an argument command that has
        /// more than two options or a forced radio button backward with wraparound; otherwise it
        /// hands the action to a configuration modifier. It also cycles a compound command's active
        /// command. In a horizontal menu, the same action then moves the cursor back one option.
        /// </summary>
        private void TestMenuLeft(IController controller, ActionType inputType) {
            if (SelectedOptionsIndex >= Options.Length) {
                SelectedOptionsIndex = 0;
            }
            // An action that also matches SnapLeft does not change a value here.
            if (ActionTypeHelpers.Matches(inputType, ActionType.MenuLeft) && !ActionTypeHelpers.Matches(inputType, ActionType.SnapLeft) && CanSelectOption && !IsComplete && SelectedOptionsIndex != -1) {
                var argumentCommand = Options[SelectedOptionsIndex].InnerCommand as IArgumentCommand;
                var modifierCommand = Options[SelectedOptionsIndex].InnerCommand as ConfigurationModifierCommand;
                if (argumentCommand != null && (argumentCommand.Options.Length > 2 || argumentCommand.ForceRadioButton)) {
                    // With 3 options, index 0 becomes (0 - 1 + 3) % 3 = 2.
                    argumentCommand.SelectedIndex = (argumentCommand.SelectedIndex - 1 + argumentCommand.Options.Length) % argumentCommand.Options.Length;
                    argumentCommand.Execute();
                    SoundPlayer.Play(SoundEffect.ChangePlayer);
                } else if (modifierCommand != null) {
                    modifierCommand.OnInput(inputType);
                }
                var compoundCommand = Options[SelectedOptionsIndex].InnerCommand as CompoundCommand;
                if (compoundCommand != null) {
                    argumentCommand = compoundCommand.ActiveCommand;
                    argumentCommand.SelectedIndex = (argumentCommand.SelectedIndex - 1 + argumentCommand.Options.Length) % argumentCommand.Options.Length;
                    argumentCommand.Execute();
                    SoundPlayer.Play(SoundEffect.ChangePlayer);
                }
            }
            if (ActionTypeHelpers.Matches(inputType, ActionType.MenuLeft) && !IsComplete && IsHorizontal) {
                if (Options.Length > 1) {
                    SoundPlayer.Play(SoundEffect.MenuUp);
                }
                ChangeSelection(-1);
            }
        }

        /// <summary>
        /// Mirror of TestMenuLeft: cycles values forward and, in a horizontal menu, moves the
        /// cursor forward one option.
        /// </summary>
        private void TestMenuRight(IController controller, ActionType inputType) {
            if (SelectedOptionsIndex >= Options.Length) {
                SelectedOptionsIndex = 0;
            }
            if (ActionTypeHelpers.Matches(inputType, ActionType.MenuRight) && !ActionTypeHelpers.Matches(inputType, ActionType.SnapRight) && CanSelectOption && !IsComplete && SelectedOptionsIndex != -1) {
                var argumentCommand = Options[SelectedOptionsIndex].InnerCommand as IArgumentCommand;
                var modifierCommand = Options[SelectedOptionsIndex].InnerCommand as ConfigurationModifierCommand;
                if (argumentCommand != null && (argumentCommand.Options.Length > 2 || argumentCommand.ForceRadioButton)) {
                    // With 3 options, index 2 becomes (2 + 1 + 3) % 3 = 0.
                    argumentCommand.SelectedIndex = (argumentCommand.SelectedIndex + 1 + argumentCommand.Options.Length) % argumentCommand.Options.Length;
                    argumentCommand.Execute();
                    SoundPlayer.Play(SoundEffect.ChangePlayerDown);
                } else if (modifierCommand != null) {
                    modifierCommand.OnInput(inputType);
                }
                var compoundCommand = Options[SelectedOptionsIndex].InnerCommand as CompoundCommand;
                if (compoundCommand != null) {
                    argumentCommand = compoundCommand.ActiveCommand;
                    argumentCommand.SelectedIndex = (argumentCommand.SelectedIndex + 1 + argumentCommand.Options.Length) % argumentCommand.Options.Length;
                    argumentCommand.Execute();
                    SoundPlayer.Play(SoundEffect.ChangePlayerDown);
                }
            }
            if (ActionTypeHelpers.Matches(inputType, ActionType.MenuRight) && !IsComplete && IsHorizontal) {
                if (Options.Length > 1) {
                    SoundPlayer.Play(SoundEffect.MenuDown);
                }
                ChangeSelection(1);
            }
        }

        private void TestCloseMenuAndPause(IController controller, ActionType inputType) {
            if (IsComplete) {
                return;
            }
            // && binds tighter than ||, so CloseMenu always triggers Back, while KeyboardCloseMenu
            // does so only outside an overlay. Back is given the acting controller when it is a
            // ControllerCommand, and the cancel sound plays only outside overlays. In an overlay,
            // Pause closes it instead.
            if (ActionTypeHelpers.Matches(inputType, ActionType.CloseMenu) || ActionTypeHelpers.Matches(inputType, ActionType.KeyboardCloseMenu) && !IsOverlay) {
                if (Back != null) {
                    if (!IsOverlay) {
                        SoundPlayer.Play(SoundEffect.CancelOption);
                    }
                    var controllerCommand = Back as ControllerCommand;
                    if (controllerCommand != null) {
                        controllerCommand.Controller = controller;
                    }
                    Back.Execute();
                }
            } else if (ActionTypeHelpers.Matches(inputType, ActionType.Pause) && IsOverlay) {
                CloseOverlay();
            }
        }

        /// <summary>
        /// Vertical menus only. A configuration modifier on the selected option gets the action
        /// first; if its OnInput returns true, it has used the action and the cursor stays put. The
        /// move sound plays only when there is more than one option.
        /// </summary>
        private void TestMenuDown(IController controller, ActionType inputType) {
            if (SelectedOptionsIndex >= Options.Length) {
                SelectedOptionsIndex = 0;
            }
            if (ActionTypeHelpers.Matches(inputType, ActionType.MenuDown) && !IsComplete && !IsHorizontal && SelectedOptionsIndex != -1 && SelectedOptionsIndex < Options.Length) {
                var modifierCommand = Options[SelectedOptionsIndex].InnerCommand as ConfigurationModifierCommand;
                if (modifierCommand == null || !modifierCommand.OnInput(inputType)) {
                    if (Options.Length > 1) {
                        SoundPlayer.Play(SoundEffect.MenuDown);
                    }
                    ChangeSelection(1);
                }
            }
        }

        /// <summary>
        /// Same as TestMenuDown, but the cursor moves up.
        /// </summary>
        private void TestMenuUp(IController controller, ActionType inputType) {
            if (SelectedOptionsIndex >= Options.Length) {
                SelectedOptionsIndex = 0;
            }
            if (ActionTypeHelpers.Matches(inputType, ActionType.MenuUp) && !IsComplete && !IsHorizontal && SelectedOptionsIndex != -1 && SelectedOptionsIndex < Options.Length) {
                var modifierCommand = Options[SelectedOptionsIndex].InnerCommand as ConfigurationModifierCommand;
                if (modifierCommand == null || !modifierCommand.OnInput(inputType)) {
                    if (Options.Length > 1) {
                        SoundPlayer.Play(SoundEffect.MenuUp);
                    }
                    ChangeSelection(-1);
                }
            }
        }

        /// <summary>
        /// Puts the cursor on the last option and steps forward, which wraps to 0, so it lands on
        /// the first selectable option. With 5 options and the cursor at 3, it is set to 4, and (4
        /// + 1 + 5) % 5 = 0 is tried first. The sound plays only if the cursor actually moved.
        /// </summary>
        private void TestSnapLeft(IController controller, ActionType inputType) {
            if (SelectedOptionsIndex >= Options.Length) {
                SelectedOptionsIndex = 0;
            }
            if (ActionTypeHelpers.Matches(inputType, ActionType.SnapLeft | ActionType.PageUp | ActionType.PageHome) && !IsComplete && SelectedOptionsIndex != -1) {
                int previousIndex = SelectedOptionsIndex;
                SelectedOptionsIndex = Options.Length - 1;
                ChangeSelection(1);
                if (previousIndex != SelectedOptionsIndex) {
                    SoundPlayer.Play(SoundEffect.MenuUp);
                }
            }
        }

        /// <summary>
        /// Puts the cursor on 0 and steps back, which wraps to the last index, so it lands on the
        /// last selectable option.
        /// </summary>
        private void TestSnapRight(IController controller, ActionType inputType) {
            if (SelectedOptionsIndex >= Options.Length) {
                SelectedOptionsIndex = 0;
            }
            if (ActionTypeHelpers.Matches(inputType, ActionType.SnapRight | ActionType.PageDown | ActionType.PageEnd) && !IsComplete && SelectedOptionsIndex != -1) {
                int previousIndex = SelectedOptionsIndex;
                SelectedOptionsIndex = 0;
                ChangeSelection(-1);
                if (previousIndex != SelectedOptionsIndex) {
                    SoundPlayer.Play(SoundEffect.MenuDown);
                }
            }
        }
    }
}
