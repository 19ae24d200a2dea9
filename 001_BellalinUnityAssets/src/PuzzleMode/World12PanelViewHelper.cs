using Bellalin.Common.Models;
using UnityEngine;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// Maps world 12 story panel ids to the names of their panel images. Its scene layout differs
    /// from the other worlds.
    /// </summary>
    public static class World12PanelViewHelper
    {
        /// <summary>
        /// Scenes 2 to 5 have three panels each, scene 1 has six, scene 6 has ten and scene 8 has
        /// six. STORY_12_6_10 gives "story_12.6.10": the panel number is written as is, with no
        /// zero padding.
        /// </summary>
        public static string PanelIdToName(PanelId panelId)
        {
            // Only the ids listed below get a name. Any other world 12 scene or panel number falls
            // through to the default.
            switch ((PanelId)panelId)
            {
                case PanelId.STORY_12_1_1:
                    return "story_12.1.1";
                case PanelId.STORY_12_1_2:
                    return "story_12.1.2";
                case PanelId.STORY_12_1_3:
                    return "story_12.1.3";
                case PanelId.STORY_12_1_4:
                    return "story_12.1.4";
                case PanelId.STORY_12_1_5:
                    return "story_12.1.5";
                case PanelId.STORY_12_1_6:
                    return "story_12.1.6";
                case PanelId.STORY_12_2_1:
                    return "story_12.2.1";
                case PanelId.STORY_12_2_2:
                    return "story_12.2.2";
                case PanelId.STORY_12_2_3:
                    return "story_12.2.3";
                case PanelId.STORY_12_3_1:
                    return "story_12.3.1";
                case PanelId.STORY_12_3_2:
                    return "story_12.3.2";
                case PanelId.STORY_12_3_3:
                    return "story_12.3.3";
                case PanelId.STORY_12_4_1:
                    return "story_12.4.1";
                case PanelId.STORY_12_4_2:
                    return "story_12.4.2";
                case PanelId.STORY_12_4_3:
                    return "story_12.4.3";
                case PanelId.STORY_12_5_1:
                    return "story_12.5.1";
                case PanelId.STORY_12_5_2:
                    return "story_12.5.2";
                case PanelId.STORY_12_5_3:
                    return "story_12.5.3";
                case PanelId.STORY_12_6_1:
                    return "story_12.6.1";
                case PanelId.STORY_12_6_2:
                    return "story_12.6.2";
                case PanelId.STORY_12_6_3:
                    return "story_12.6.3";
                case PanelId.STORY_12_6_4:
                    return "story_12.6.4";
                case PanelId.STORY_12_6_5:
                    return "story_12.6.5";
                case PanelId.STORY_12_6_6:
                    return "story_12.6.6";
                case PanelId.STORY_12_6_7:
                    return "story_12.6.7";
                case PanelId.STORY_12_6_8:
                    return "story_12.6.8";
                case PanelId.STORY_12_6_9:
                    return "story_12.6.9";
                case PanelId.STORY_12_6_10:
                    return "story_12.6.10";
                case PanelId.STORY_12_8_1:
                    return "story_12.8.1";
                case PanelId.STORY_12_8_2:
                    return "story_12.8.2";
                case PanelId.STORY_12_8_3:
                    return "story_12.8.3";
                case PanelId.STORY_12_8_4:
                    return "story_12.8.4";
                case PanelId.STORY_12_8_5:
                    return "story_12.8.5";
                case PanelId.STORY_12_8_6:
                    return "story_12.8.6";
                
                // Any id not listed, whether from this world or another, returns null, so callers
                // must check for null before loading an image.
                default:
                    return null;
            }
        }
    }
}
