using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Games.States;
using UnityEngine;
using TMPro;
using Bellalin.Unity.Assets.Simulations;
using Bellalin.Unity.Assets.UI;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Commands;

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
