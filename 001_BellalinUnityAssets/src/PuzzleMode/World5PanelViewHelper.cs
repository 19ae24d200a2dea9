/*
 * Translates a World 5 story panel id into its name string: the prefix story_5. followed by the
 * enum name's last two digits joined by a dot, so World523 becomes story_5.2.3. Only the 24 ids
 * from World511 to World546 are mapped, in four groups of six, and every other PanelId gives null.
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
	public static class World5PanelViewHelper
	{
		

		public static string PanelIdToName(PanelId panelId)
		{

			// Each case returns a fixed literal, so a new World 5 enum member gets no name until a
			// case is added here.
			switch (panelId)
			{
				case PanelId.World511: //  story_5.1.1
					return "story_5.1.1";
				case PanelId.World512:
					return "story_5.1.2";
				case PanelId.World513:
					return "story_5.1.3";
				case PanelId.World514:
					return "story_5.1.4";
				case PanelId.World515:
					return "story_5.1.5";
				case PanelId.World516:
					return "story_5.1.6";

				case PanelId.World521:
					return "story_5.2.1";
				case PanelId.World522:
					return "story_5.2.2";
				case PanelId.World523:
					return "story_5.2.3";
				case PanelId.World524:
					return "story_5.2.4";
				case PanelId.World525:
					return "story_5.2.5";
				case PanelId.World526:
					return "story_5.2.6";

				case PanelId.World531:
					return "story_5.3.1";
				case PanelId.World532:
					return "story_5.3.2";
				case PanelId.World533:
					return "story_5.3.3";
				case PanelId.World534:
					return "story_5.3.4";
				case PanelId.World535:
					return "story_5.3.5";
				case PanelId.World536:
					return "story_5.3.6";

				case PanelId.World541:
					return "story_5.4.1";
				case PanelId.World542:
					return "story_5.4.2";
				case PanelId.World543:
					return "story_5.4.3";
				case PanelId.World544:
					return "story_5.4.4";
				case PanelId.World545:
					return "story_5.4.5";
				case PanelId.World546:
					return "story_5.4.6";
                // Ids of other worlds also fall through to here, so callers must expect null
                // rather than an exception.
                default:
                    return null;
			}
		}
	}
}
