using Bellalin.Common.Models;
using UnityEngine;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// Maps world 3 story panel ids to the names of their panel images.
    /// </summary>
    public static class World3PanelViewHelper
    {
        /// <summary>
        /// Underscores after the world number become dots, so STORY_3_1_2 gives "story_3.1.2".
        /// Scenes 1 to 4 each have panels 1 to 6, 24 names in all.
        /// </summary>
        public static string PanelIdToName(PanelId panelId)
        {
            // Only world 3 ids are listed here. Ids from other worlds belong to their own helpers.
            switch ((PanelId)panelId)
            {
                case PanelId.STORY_3_1_1:
                    return "story_3.1.1";
                case PanelId.STORY_3_1_2:
                    return "story_3.1.2";
                case PanelId.STORY_3_1_3:
                    return "story_3.1.3";
                case PanelId.STORY_3_1_4:
                    return "story_3.1.4";
                case PanelId.STORY_3_1_5:
                    return "story_3.1.5";
                case PanelId.STORY_3_1_6:
                    return "story_3.1.6";
                case PanelId.STORY_3_2_1:
                    return "story_3.2.1";
                case PanelId.STORY_3_2_2:
                    return "story_3.2.2";
                case PanelId.STORY_3_2_3:
                    return "story_3.2.3";
                case PanelId.STORY_3_2_4:
                    return "story_3.2.4";
                case PanelId.STORY_3_2_5:
                    return "story_3.2.5";
                case PanelId.STORY_3_2_6:
                    return "story_3.2.6";
                case PanelId.STORY_3_3_1:
                    return "story_3.3.1";
                case PanelId.STORY_3_3_2:
                    return "story_3.3.2";
                case PanelId.STORY_3_3_3:
                    return "story_3.3.3";
                case PanelId.STORY_3_3_4:
                    return "story_3.3.4";
                case PanelId.STORY_3_3_5:
                    return "story_3.3.5";
                case PanelId.STORY_3_3_6:
                    return "story_3.3.6";
                case PanelId.STORY_3_4_1:
                    return "story_3.4.1";
                case PanelId.STORY_3_4_2:
                    return "story_3.4.2";
                case PanelId.STORY_3_4_3:
                    return "story_3.4.3";
                case PanelId.STORY_3_4_4:
                    return "story_3.4.4";
                case PanelId.STORY_3_4_5:
                    return "story_3.4.5";
                case PanelId.STORY_3_4_6:
                    return "story_3.4.6";
                
                // Any id not listed returns null, so callers must handle null before using the
                // result as an image name.
                default:
                    return null;
            }
        }
    }
}
