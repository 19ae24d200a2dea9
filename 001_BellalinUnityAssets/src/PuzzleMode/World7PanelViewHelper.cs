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
	/// <summary>
	/// Maps the cutscene panels of world 7 to their story image keys. Only levels 1 to 4 with
	/// panels 1 to 6 are covered, which makes 24 keys.
	/// </summary>
	public static class World7PanelViewHelper
	{


		/// <summary>
		/// Keys follow "story_world.level.panel". For example, World7Level4Panel1 gives
		/// "story_7.4.1".
		/// </summary>
		public static string PanelIdToName(PanelId panelId)
		{

			switch (panelId)
			{
				// A new panel needs its own case here and a matching image under the same key.
				case PanelId.World7Level1Panel1: //  story_7.1.1
					return "story_7.1.1";
				case PanelId.World7Level1Panel2:
					return "story_7.1.2";
				case PanelId.World7Level1Panel3:
					return "story_7.1.3";
				case PanelId.World7Level1Panel4:
					return "story_7.1.4";
				case PanelId.World7Level1Panel5:
					return "story_7.1.5";
				case PanelId.World7Level1Panel6:
					return "story_7.1.6";

				case PanelId.World7Level2Panel1:
					return "story_7.2.1";
				case PanelId.World7Level2Panel2:
					return "story_7.2.2";
				case PanelId.World7Level2Panel3:
					return "story_7.2.3";
				case PanelId.World7Level2Panel4:
					return "story_7.2.4";
				case PanelId.World7Level2Panel5:
					return "story_7.2.5";
				case PanelId.World7Level2Panel6:
					return "story_7.2.6";

				case PanelId.World7Level3Panel1:
					return "story_7.3.1";
				case PanelId.World7Level3Panel2:
					return "story_7.3.2";
				case PanelId.World7Level3Panel3:
					return "story_7.3.3";
				case PanelId.World7Level3Panel4:
					return "story_7.3.4";
				case PanelId.World7Level3Panel5:
					return "story_7.3.5";
				case PanelId.World7Level3Panel6:
					return "story_7.3.6";

				case PanelId.World7Level4Panel1:
					return "story_7.4.1";
				case PanelId.World7Level4Panel2:
					return "story_7.4.2";
				case PanelId.World7Level4Panel3:
					return "story_7.4.3";
				case PanelId.World7Level4Panel4:
					return "story_7.4.4";
				case PanelId.World7Level4Panel5:
					return "story_7.4.5";
				case PanelId.World7Level4Panel6:
					return "story_7.4.6";
                // Any PanelId not listed, including panels from other worlds, returns null, so
                // callers must check for null before loading.
                default:
                    return null;
			}
		}
	}
}
