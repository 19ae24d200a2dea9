using Bellalin.Common.Models;
using UnityEngine;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// Maps world 1 story panel ids to the names of their panel images.
    /// </summary>
    public static class World1PanelViewHelper
    {
        /// <summary>
        /// Underscores after the world number turn into dots, so STORY_1_3_5 gives "story_1.3.5".
        /// Scenes 1 to 4 each have panels 1 to 6, 24 names in all.
        /// </summary>
        public static string PanelIdToName(PanelId panelId)
        {
            // Only world 1 ids are handled here. Ids from other worlds go to their own helpers.
            switch ((PanelId)panelId)
            {
                case PanelId.STORY_1_1_1:
                    return "story_1.1.1";
                case PanelId.STORY_1_1_2:
                    return "story_1.1.2";
                case PanelId.STORY_1_1_3:
                    return "story_1.1.3";
                case PanelId.STORY_1_1_4:
                    return "story_1.1.4";
                case PanelId.STORY_1_1_5:
                    return "story_1.1.5";
                case PanelId.STORY_1_1_6:
                    return "story_1.1.6";
                case PanelId.STORY_1_2_1:
                    return "story_1.2.1";
                case PanelId.STORY_1_2_2:
                    return "story_1.2.2";
                case PanelId.STORY_1_2_3:
                    return "story_1.2.3";
                case PanelId.STORY_1_2_4:
                    return "story_1.2.4";
                case PanelId.STORY_1_2_5:
                    return "story_1.2.5";
                case PanelId.STORY_1_2_6:
                    return "story_1.2.6";
                case PanelId.STORY_1_3_1:
                    return "story_1.3.1";
                case PanelId.STORY_1_3_2:
                    return "story_1.3.2";
                case PanelId.STORY_1_3_3:
                    return "story_1.3.3";
                case PanelId.STORY_1_3_4:
                    return "story_1.3.4";
                case PanelId.STORY_1_3_5:
                    return "story_1.3.5";
                case PanelId.STORY_1_3_6:
                    return "story_1.3.6";
                case PanelId.STORY_1_4_1:
                    return "story_1.4.1";
                case PanelId.STORY_1_4_2:
                    return "story_1.4.2";
                case PanelId.STORY_1_4_3:
                    return "story_1.4.3";
                case PanelId.STORY_1_4_4:
                    return "story_1.4.4";
                case PanelId.STORY_1_4_5:
                    return "story_1.4.5";
                case PanelId.STORY_1_4_6:
                    return "story_1.4.6";
                
                // Any id not listed returns null, so callers must handle null before using the
                // result as an image name.
                default:
                    return null;
            }
        }
    }
}
