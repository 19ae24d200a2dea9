/*
 * Difficulty selection popup for practice puzzles; it declares nothing beyond a constructor, so
 * display and commands come from PopupMenu.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI.ModernUI;
using Bellalin.Unity.Assets.Sounds;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games.States
{
    public class PracticePuzzlesDifficultySelectionMenuView : PopupMenu
    {
        public PracticePuzzlesDifficultySelectionMenuView() : base()
        {
        }
    }
}
