/*
 * Translates a World 9 story panel id into its name string: the prefix story_9. followed by the
 * enum name's last two digits joined by a dot, so World926 becomes story_9.2.6. Only the 24 ids
 * from World911 to World946 are mapped, in four groups of six, and every other PanelId gives null.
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
	public static class World9PanelViewHelper
	{


		public static string PanelIdToName(PanelId panelId)
		{

			// Each case returns a fixed literal, so a new World 9 enum member gets no name until a
			// case is added here.
			switch (panelId)
			{
				case PanelId.World911: //  story_9.1.1
					return "story_9.1.1";
				case PanelId.World912:
					return "story_9.1.2";
				case PanelId.World913:
					return "story_9.1.3";
				case PanelId.World914:
					return "story_9.1.4";
				case PanelId.World915:
					return "story_9.1.5";
				case PanelId.World916:
					return "story_9.1.6";

				case PanelId.World921:
					return "story_9.2.1";
				case PanelId.World922:
					return "story_9.2.2";
				case PanelId.World923:
					return "story_9.2.3";
				case PanelId.World924:
					return "story_9.2.4";
				case PanelId.World925:
					return "story_9.2.5";
				case PanelId.World926:
					return "story_9.2.6";

				case PanelId.World931:
					return "story_9.3.1";
				case PanelId.World932:
					return "story_9.3.2";
				case PanelId.World933:
					return "story_9.3.3";
				case PanelId.World934:
					return "story_9.3.4";
				case PanelId.World935:
					return "story_9.3.5";
				case PanelId.World936:
					return "story_9.3.6";

				case PanelId.World941:
					return "story_9.4.1";
				case PanelId.World942:
					return "story_9.4.2";
				case PanelId.World943:
					return "story_9.4.3";
				case PanelId.World944:
					return "story_9.4.4";
				case PanelId.World945:
					return "story_9.4.5";
				case PanelId.World946:
					return "story_9.4.6";
                // Ids of other worlds also fall through to here, so callers must expect null
                // rather than an exception.
                default:
                    return null;
			}
		}
	}
}
