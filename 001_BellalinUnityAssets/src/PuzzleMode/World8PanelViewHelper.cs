/*
 * Translates a World 8 story panel id into its name string: the prefix story_8. followed by the
 * enum name's last two digits joined by a dot, so World812 becomes story_8.1.2. Only the 24 ids
 * from World811 to World846 are mapped, in four groups of six, and every other PanelId gives null.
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
	public static class World8PanelViewHelper
	{


		public static string PanelIdToName(PanelId panelId)
		{

			// Each case returns a fixed literal, so a new World 8 enum member gets no name until a
			// case is added here.
			switch (panelId)
			{
				case PanelId.World811: //  story_8.1.1
					return "story_8.1.1";
				case PanelId.World812:
					return "story_8.1.2";
				case PanelId.World813:
					return "story_8.1.3";
				case PanelId.World814:
					return "story_8.1.4";
				case PanelId.World815:
					return "story_8.1.5";
				case PanelId.World816:
					return "story_8.1.6";

				case PanelId.World821:
					return "story_8.2.1";
				case PanelId.World822:
					return "story_8.2.2";
				case PanelId.World823:
					return "story_8.2.3";
				case PanelId.World824:
					return "story_8.2.4";
				case PanelId.World825:
					return "story_8.2.5";
				case PanelId.World826:
					return "story_8.2.6";

				case PanelId.World831:
					return "story_8.3.1";
				case PanelId.World832:
					return "story_8.3.2";
				case PanelId.World833:
					return "story_8.3.3";
				case PanelId.World834:
					return "story_8.3.4";
				case PanelId.World835:
					return "story_8.3.5";
				case PanelId.World836:
					return "story_8.3.6";

				case PanelId.World841:
					return "story_8.4.1";
				case PanelId.World842:
					return "story_8.4.2";
				case PanelId.World843:
					return "story_8.4.3";
				case PanelId.World844:
					return "story_8.4.4";
				case PanelId.World845:
					return "story_8.4.5";
				case PanelId.World846:
					return "story_8.4.6";
                // Ids of other worlds also fall through to here, so callers must expect null
                // rather than an exception.
                default:
                    return null;
			}
		}
	}
}
