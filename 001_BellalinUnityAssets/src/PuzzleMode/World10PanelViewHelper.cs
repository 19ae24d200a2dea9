using Bellalin.Common.Models;
using UnityEngine;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// Maps world 10 story panel ids to the names of their panel images.
    /// </summary>
    public static class World10PanelViewHelper
    {
        /// <summary>
        /// Underscores after the world number become dots, so STORY_10_2_3 gives "story_10.2.3".
        /// Scenes 1 to 4 each have panels 1 to 6, 24 names in all.
        /// </summary>
        public static string PanelIdToName(PanelId panelId)
        {
            // Only ids for this world are listed. Callers pass ids from other worlds to their own
            // helpers.
            switch ((PanelId)panelId)
            {
                case PanelId.STORY_10_1_1:
                    return "story_10.1.1";
                case PanelId.STORY_10_1_2:
                    return "story_10.1.2";
                case PanelId.STORY_10_1_3:
                    return "story_10.1.3";
                case PanelId.STORY_10_1_4:
                    return "story_10.1.4";
                case PanelId.STORY_10_1_5:
                    return "story_10.1.5";
                case PanelId.STORY_10_1_6:
                    return "story_10.1.6";
                case PanelId.STORY_10_2_1:
                    return "story_10.2.1";
                case PanelId.STORY_10_2_2:
                    return "story_10.2.2";
                case PanelId.STORY_10_2_3:
                    return "story_10.2.3";
                case PanelId.STORY_10_2_4:
                    return "story_10.2.4";
                case PanelId.STORY_10_2_5:
                    return "story_10.2.5";
                case PanelId.STORY_10_2_6:
                    return "story_10.2.6";
                case PanelId.STORY_10_3_1:
                    return "story_10.3.1";
                case PanelId.STORY_10_3_2:
                    return "story_10.3.2";
                case PanelId.STORY_10_3_3:
                    return "story_10.3.3";
                case PanelId.STORY_10_3_4:
                    return "story_10.3.4";
                case PanelId.STORY_10_3_5:
                    return "story_10.3.5";
                case PanelId.STORY_10_3_6:
                    return "story_10.3.6";
                case PanelId.STORY_10_4_1:
                    return "story_10.4.1";
                case PanelId.STORY_10_4_2:
                    return "story_10.4.2";
                case PanelId.STORY_10_4_3:
                    return "story_10.4.3";
                case PanelId.STORY_10_4_4:
                    return "story_10.4.4";
                case PanelId.STORY_10_4_5:
                    return "story_10.4.5";
                case PanelId.STORY_10_4_6:
                    return "story_10.4.6";
                
                // Any id not listed gives null, so callers must check for null before loading an
                // image by this name.
                default:
                    return null;
            }
        }
    }
}
