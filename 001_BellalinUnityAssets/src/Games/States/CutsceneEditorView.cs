using Bellalin.Common.Extensions;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Resources;
using Bellalin.Core.Transitions;
using Bellalin.Unity.Assets.Games.States;
using Bellalin.Unity.Assets.Games.States.Cutscene;
using Bellalin.Unity.Assets.Games.States.Cutscene.Templates;
using Tumblestone.Logging;
using UnityEngine;
using TMPro;
using Bellalin.Unity.Assets.Simulations;
using Bellalin.Unity.Assets.UI;
using Bellalin.Common.UI.Components.Buttons;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Common.Logging;
using Bellalin.Common.UI.Menus;
using Bellalin.Common.UI.Components.Buttons.Columns;
using Bellalin.Common.UI.Components;
using Bellalin.Unity.Assets.Cheats;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Scripting;
using Bellalin.Common.Scripting.Variables;
using Bellalin.Unity.Scripting;
using Bellalin.Common.Models.Cheats;
using Bellalin.Common.Models.Scripting;
using Bellalin.Common.Models.Commands;
using Bellalin.Unity.Assets.Commands;
using Bellalin.Unity.Assets.Puzzles;

namespace Bellalin.Unity.Assets.Games.States
{
	/// <summary>
	/// Editor stub that only holds the game it is editing; it has no behaviour of its own.
	/// </summary>
	public class CutsceneEditorView : MonoBehaviour 
	{
		/// <summary>
		/// Fully qualified because the Bellalin.Unity.Assets.Games namespace is in scope and the
		/// short name Game would be ambiguous.
		/// </summary>
		public Bellalin.Common.Models.Games.Game Game
		{
			get;
			set;
		}
	}
}
