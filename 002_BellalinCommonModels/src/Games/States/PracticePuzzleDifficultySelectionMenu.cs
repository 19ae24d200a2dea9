using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Picks the practice puzzle difficulty, 0 to 2 stars, with left and right on the difficulty
    /// row (the view's stars set it too), then starts the puzzle: the difficulty sets the puzzle
    /// bounds, a puzzle is picked, and the match replaces this menu.
    /// </summary>
    public sealed class PracticePuzzleDifficultySelectionMenu : VersusMenuGameStateBase
    {
        private const int MaxDifficultyIndex = 2;

        private readonly IVersus versus;
        private readonly ISettings settings;
        private readonly PuzzleSettings puzzleSettings;
        private readonly IRandomHelper random;

        public PracticePuzzleDifficultySelectionMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings, IPlayerProfile profile, PuzzleSettings puzzleSettings, IRandomHelper random)
            : base(GameStateType.PracticePuzzleDifficultySelectionMenu, hostController, settings, soundPlayer, versus, StringId.SelectDifficulty)
        {
            this.versus = versus;
            this.settings = settings;
            this.puzzleSettings = puzzleSettings;
            this.random = random;
        }

        /// <summary>
        /// Kept between visits, and read by the map, the lobby, the quests and the medals.
        /// </summary>
        public static int DifficultyIndex { get; set; }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            if (!this.IsComplete && this.SelectedOptionsIndex >= 0 && this.Options[this.SelectedOptionsIndex].InnerCommand is PuzzleDifficultyCommand)
            {
                int step = inputType.Matches(ActionType.MenuLeft) ? -1 : inputType.Matches(ActionType.MenuRight) ? 1 : 0;
                if (step != 0 && DifficultyIndex + step >= 0 && DifficultyIndex + step <= MaxDifficultyIndex)
                {
                    DifficultyIndex += step;
                    this.SoundPlayer.Play(step < 0 ? SoundEffect.ChangePlayer : SoundEffect.ChangePlayerDown);
                }
            }

            return base.OnInput(controller, inputType);
        }

        protected override ICommand[] GetOptions()
        {
            return new ICommand[] { new PuzzleDifficultyCommand(), new SimpleCommand(StringId.StartGame, this.StartPuzzle) };
        }

        private void StartPuzzle()
        {
            var modifiers = this.settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
            Overworld.SetDifficultyBoundsBasedOnPracticePuzzleDifficultyIndex(this.puzzleSettings, modifiers);
            this.puzzleSettings.PuzzleId = this.versus.PuzzleFactory.GetNextPuzzleID(this.random, this.puzzleSettings, modifiers);
            this.versus.CreateMatch();
            this.versus.SessionManager.CurrentSession.StartGame();
            this.NavigateTo(this.versus.CreateGameState(GameStateType.Playing, this.HostController), GameStateChangeType.Replace);
        }
    }
}
