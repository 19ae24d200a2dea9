/*
 * Turns a world 2 PanelId into its "story_" name string using a single switch with no state. Each
 * member World2XY maps to "story_2.X.Y". Sections 1, 2 and 4 list panels 1 to 6, and section 3
 * lists panels 1, 2, 3, 4 and 6, which gives 23 names. Unlisted identifiers yield null.
 */
using Bellalin.Common.Models;
using UnityEngine;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// Holds no fields, so results depend only on the argument passed in.
    /// </summary>
    public static class World2PanelViewHelper
    {
        /// <summary>
        /// Every case returns a literal. For example, PanelId.World243 becomes "story_2.4.3":
        /// section 4, panel 3.
        /// </summary>
        public static string PanelIdToName(PanelId panelId)
        {
            switch (panelId)
            {
                // The digit after the world number is the section and the final digit is the
                // panel. Cases are ordered by section and then by panel.
                case PanelId.World211:
                    return "story_2.1.1";
                case PanelId.World212:
                    return "story_2.1.2";
                case PanelId.World213:
                    return "story_2.1.3";
                case PanelId.World214:
                    return "story_2.1.4";
                case PanelId.World215:
                    return "story_2.1.5";
                case PanelId.World216:
                    return "story_2.1.6";
                case PanelId.World221:
                    return "story_2.2.1";
                case PanelId.World222:
                    return "story_2.2.2";
                case PanelId.World223:
                    return "story_2.2.3";
                case PanelId.World224:
                    return "story_2.2.4";
                case PanelId.World225:
                    return "story_2.2.5";
                case PanelId.World226:
                    return "story_2.2.6";
                case PanelId.World231:
                    return "story_2.3.1";
                case PanelId.World232:
                    return "story_2.3.2";
                case PanelId.World233:
                    return "story_2.3.3";
                case PanelId.World234:
                    return "story_2.3.4";
                case PanelId.World236:
                    return "story_2.3.6";
                case PanelId.World241:
                    return "story_2.4.1";
                case PanelId.World242:
                    return "story_2.4.2";
                case PanelId.World243:
                    return "story_2.4.3";
                case PanelId.World244:
                    return "story_2.4.4";
                case PanelId.World245:
                    return "story_2.4.5";
                case PanelId.World246:
                    return "story_2.4.6";
                
                // Anything not matched above, including panels of other worlds, returns null, so
                // the result needs a null check before it is used.
                default:
                    return null;
            }
        }
    }
}
