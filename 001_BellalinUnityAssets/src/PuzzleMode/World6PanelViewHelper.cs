/*
 * Translates a World 6 story panel id into its name string: the prefix story_6. followed by the
 * enum name's last two digits joined by a dot, so World634 becomes story_6.3.4. Only the 24 ids
 * from World611 to World646 are mapped, in four groups of six, and every other PanelId gives null.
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
	public static class World6PanelViewHelper
	{

		public static string PanelIdToName(PanelId panelId)
		{

			// Each case returns a fixed literal, so a new World 6 enum member gets no name until a
			// case is added here.
			switch (panelId)
			{
				case PanelId.World611: //  story_6.1.1
					return "story_6.1.1";
				case PanelId.World612:
					return "story_6.1.2";
				case PanelId.World613:
					return "story_6.1.3";
				case PanelId.World614:
					return "story_6.1.4";
				case PanelId.World615:
					return "story_6.1.5";
				case PanelId.World616:
					return "story_6.1.6";

				case PanelId.World621:
					return "story_6.2.1";
				case PanelId.World622:
					return "story_6.2.2";
				case PanelId.World623:
					return "story_6.2.3";
				case PanelId.World624:
					return "story_6.2.4";
				case PanelId.World625:
					return "story_6.2.5";
				case PanelId.World626:
					return "story_6.2.6";

				case PanelId.World631:
					return "story_6.3.1";
				case PanelId.World632:
					return "story_6.3.2";
				case PanelId.World633:
					return "story_6.3.3";
				case PanelId.World634:
					return "story_6.3.4";
				case PanelId.World635:
					return "story_6.3.5";
				case PanelId.World636:
					return "story_6.3.6";

				case PanelId.World641:
					return "story_6.4.1";
				case PanelId.World642:
					return "story_6.4.2";
				case PanelId.World643:
					return "story_6.4.3";
				case PanelId.World644:
					return "story_6.4.4";
				case PanelId.World645:
					return "story_6.4.5";
				case PanelId.World646:
					return "story_6.4.6";
                // Ids of other worlds also fall through to here, so callers must expect null
                // rather than an exception.
                default:
                    return null;
			}
		}
	}
}
