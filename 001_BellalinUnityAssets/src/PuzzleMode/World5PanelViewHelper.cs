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
	/// Maps the cutscene panels of world 5 to their story image keys. Only levels 1 to 4 with
	/// panels 1 to 6 are covered, which makes 24 keys.
	/// </summary>
	public static class World5PanelViewHelper
	{
		

		/// <summary>
		/// Keys follow "story_world.level.panel". For example, World5Level3Panel2 gives
		/// "story_5.3.2".
		/// </summary>
		public static string PanelIdToName(PanelId panelId)
		{

			switch (panelId)
			{
				// A new panel needs its own case here and a matching image under the same key.
				case PanelId.World5Level1Panel1: //  story_5.1.1
					return "story_5.1.1";
				case PanelId.World5Level1Panel2:
					return "story_5.1.2";
				case PanelId.World5Level1Panel3:
					return "story_5.1.3";
				case PanelId.World5Level1Panel4:
					return "story_5.1.4";
				case PanelId.World5Level1Panel5:
					return "story_5.1.5";
				case PanelId.World5Level1Panel6:
					return "story_5.1.6";

				case PanelId.World5Level2Panel1:
					return "story_5.2.1";
				case PanelId.World5Level2Panel2:
					return "story_5.2.2";
				case PanelId.World5Level2Panel3:
					return "story_5.2.3";
				case PanelId.World5Level2Panel4:
					return "story_5.2.4";
				case PanelId.World5Level2Panel5:
					return "story_5.2.5";
				case PanelId.World5Level2Panel6:
					return "story_5.2.6";

				case PanelId.World5Level3Panel1:
					return "story_5.3.1";
				case PanelId.World5Level3Panel2:
					return "story_5.3.2";
				case PanelId.World5Level3Panel3:
					return "story_5.3.3";
				case PanelId.World5Level3Panel4:
					return "story_5.3.4";
				case PanelId.World5Level3Panel5:
					return "story_5.3.5";
				case PanelId.World5Level3Panel6:
					return "story_5.3.6";

				case PanelId.World5Level4Panel1:
					return "story_5.4.1";
				case PanelId.World5Level4Panel2:
					return "story_5.4.2";
				case PanelId.World5Level4Panel3:
					return "story_5.4.3";
				case PanelId.World5Level4Panel4:
					return "story_5.4.4";
				case PanelId.World5Level4Panel5:
					return "story_5.4.5";
				case PanelId.World5Level4Panel6:
					return "story_5.4.6";
                // Any PanelId not listed, including panels from other worlds, returns null, so
                // callers must check for null before loading.
                default:
                    return null;
			}
		}
	}
}
