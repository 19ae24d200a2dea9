/*
 * Translates a World 7 story panel id into its name string: the prefix story_7. followed by the
 * enum name's last two digits joined by a dot, so World745 becomes story_7.4.5. Only the 24 ids
 * from World711 to World746 are mapped, in four groups of six, and every other PanelId gives null.
 */
using Bellalin.Common.Models;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.PuzzleMode
{
	public static class World7PanelViewHelper
	{


		public static string PanelIdToName(PanelId panelId)
		{

			// Each case returns a fixed literal, so a new World 7 enum member gets no name until a
			// case is added here.
			switch (panelId)
			{
				case PanelId.World711: //  story_7.1.1
					return "story_7.1.1";
				case PanelId.World712:
					return "story_7.1.2";
				case PanelId.World713:
					return "story_7.1.3";
				case PanelId.World714:
					return "story_7.1.4";
				case PanelId.World715:
					return "story_7.1.5";
				case PanelId.World716:
					return "story_7.1.6";

				case PanelId.World721:
					return "story_7.2.1";
				case PanelId.World722:
					return "story_7.2.2";
				case PanelId.World723:
					return "story_7.2.3";
				case PanelId.World724:
					return "story_7.2.4";
				case PanelId.World725:
					return "story_7.2.5";
				case PanelId.World726:
					return "story_7.2.6";

				case PanelId.World731:
					return "story_7.3.1";
				case PanelId.World732:
					return "story_7.3.2";
				case PanelId.World733:
					return "story_7.3.3";
				case PanelId.World734:
					return "story_7.3.4";
				case PanelId.World735:
					return "story_7.3.5";
				case PanelId.World736:
					return "story_7.3.6";

				case PanelId.World741:
					return "story_7.4.1";
				case PanelId.World742:
					return "story_7.4.2";
				case PanelId.World743:
					return "story_7.4.3";
				case PanelId.World744:
					return "story_7.4.4";
				case PanelId.World745:
					return "story_7.4.5";
				case PanelId.World746:
					return "story_7.4.6";
                // Ids of other worlds also fall through to here, so callers must expect null
                // rather than an exception.
                default:
                    return null;
			}
		}
	}
}
