using Bellalin.Common.Models;
using UnityEngine;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// Maps world 11 story panel ids to the names of their panel images.
    /// </summary>
    public static class World11PanelViewHelper
    {
        /// <summary>
        /// The id keeps its world, scene and panel numbers, joined with dots after "story_". For
        /// example, STORY_11_4_6 gives "story_11.4.6". Scenes 1 to 4 each have panels 1 to 6.
        /// </summary>
        public static string PanelIdToName(PanelId panelId)
        {
            // Only world 11 ids are listed here. Ids from other worlds belong to their own
            // helpers.
            switch ((PanelId)panelId)
            {
                case PanelId.STORY_11_1_1:
                    return "story_11.1.1";
                case PanelId.STORY_11_1_2:
                    return "story_11.1.2";
                case PanelId.STORY_11_1_3:
                    return "story_11.1.3";
                case PanelId.STORY_11_1_4:
                    return "story_11.1.4";
                case PanelId.STORY_11_1_5:
                    return "story_11.1.5";
                case PanelId.STORY_11_1_6:
                    return "story_11.1.6";
                case PanelId.STORY_11_2_1:
                    return "story_11.2.1";
                case PanelId.STORY_11_2_2:
                    return "story_11.2.2";
                case PanelId.STORY_11_2_3:
                    return "story_11.2.3";
                case PanelId.STORY_11_2_4:
                    return "story_11.2.4";
                case PanelId.STORY_11_2_5:
                    return "story_11.2.5";
                case PanelId.STORY_11_2_6:
                    return "story_11.2.6";
                case PanelId.STORY_11_3_1:
                    return "story_11.3.1";
                case PanelId.STORY_11_3_2:
                    return "story_11.3.2";
                case PanelId.STORY_11_3_3:
                    return "story_11.3.3";
                case PanelId.STORY_11_3_4:
                    return "story_11.3.4";
                case PanelId.STORY_11_3_5:
                    return "story_11.3.5";
                case PanelId.STORY_11_3_6:
                    return "story_11.3.6";
                case PanelId.STORY_11_4_1:
                    return "story_11.4.1";
                case PanelId.STORY_11_4_2:
                    return "story_11.4.2";
                case PanelId.STORY_11_4_3:
                    return "story_11.4.3";
                case PanelId.STORY_11_4_4:
                    return "story_11.4.4";
                case PanelId.STORY_11_4_5:
                    return "story_11.4.5";
                case PanelId.STORY_11_4_6:
                    return "story_11.4.6";
                
                // Every unlisted id, including ids from other worlds, returns null rather than a
                // guessed name, so callers must handle null.
                default:
                    return null;
            }
        }
    }
}
