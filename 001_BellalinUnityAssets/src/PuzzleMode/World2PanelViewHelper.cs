using Bellalin.Common.Models;
using UnityEngine;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// Maps world 2 story panel ids to the names of their panel images.
    /// </summary>
    public static class World2PanelViewHelper
    {
        /// <summary>
        /// STORY_2_4_1 gives "story_2.4.1": the three numbers are joined with dots after "story_".
        /// Scenes 1, 2 and 4 have panels 1 to 6. Scene 3 lists panels 1 to 4 and 6.
        /// </summary>
        public static string PanelIdToName(PanelId panelId)
        {
            // Only the world 2 ids listed below get a name.
            switch ((PanelId)panelId)
            {
                case PanelId.STORY_2_1_1:
                    return "story_2.1.1";
                case PanelId.STORY_2_1_2:
                    return "story_2.1.2";
                case PanelId.STORY_2_1_3:
                    return "story_2.1.3";
                case PanelId.STORY_2_1_4:
                    return "story_2.1.4";
                case PanelId.STORY_2_1_5:
                    return "story_2.1.5";
                case PanelId.STORY_2_1_6:
                    return "story_2.1.6";
                case PanelId.STORY_2_2_1:
                    return "story_2.2.1";
                case PanelId.STORY_2_2_2:
                    return "story_2.2.2";
                case PanelId.STORY_2_2_3:
                    return "story_2.2.3";
                case PanelId.STORY_2_2_4:
                    return "story_2.2.4";
                case PanelId.STORY_2_2_5:
                    return "story_2.2.5";
                case PanelId.STORY_2_2_6:
                    return "story_2.2.6";
                case PanelId.STORY_2_3_1:
                    return "story_2.3.1";
                case PanelId.STORY_2_3_2:
                    return "story_2.3.2";
                case PanelId.STORY_2_3_3:
                    return "story_2.3.3";
                case PanelId.STORY_2_3_4:
                    return "story_2.3.4";
                case PanelId.STORY_2_3_6:
                    return "story_2.3.6";
                case PanelId.STORY_2_4_1:
                    return "story_2.4.1";
                case PanelId.STORY_2_4_2:
                    return "story_2.4.2";
                case PanelId.STORY_2_4_3:
                    return "story_2.4.3";
                case PanelId.STORY_2_4_4:
                    return "story_2.4.4";
                case PanelId.STORY_2_4_5:
                    return "story_2.4.5";
                case PanelId.STORY_2_4_6:
                    return "story_2.4.6";
                
                // Any id not listed returns null, so callers must handle null before loading an
                // image.
                default:
                    return null;
            }
        }
    }
}
