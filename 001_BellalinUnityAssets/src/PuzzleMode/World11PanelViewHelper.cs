/*
 * Turns a world 11 PanelId into its "story_" name string using one switch and no state. Each
 * member World11XY maps to "story_11.X.Y", with sections 1 to 4 and panels 1 to 6 in each, which
 * gives 24 names. Identifiers outside that set produce null instead of throwing.
 */
using Bellalin.Common.Models;
using UnityEngine;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// Holds no fields, so calls do not depend on any order or prior setup.
    /// </summary>
    public static class World11PanelViewHelper
    {
        /// <summary>
        /// Every case returns a fixed literal. For example, PanelId.World1125 becomes
        /// "story_11.2.5": world 11, section 2, panel 5.
        /// </summary>
        public static string PanelIdToName(PanelId panelId)
        {
            switch (panelId)
            {
                // The cases run section by section, with panels 1 to 6 in order. A new panel needs
                // both its enum member and a case here.
                case PanelId.World1111:
                    return "story_11.1.1";
                case PanelId.World1112:
                    return "story_11.1.2";
                case PanelId.World1113:
                    return "story_11.1.3";
                case PanelId.World1114:
                    return "story_11.1.4";
                case PanelId.World1115:
                    return "story_11.1.5";
                case PanelId.World1116:
                    return "story_11.1.6";
                case PanelId.World1121:
                    return "story_11.2.1";
                case PanelId.World1122:
                    return "story_11.2.2";
                case PanelId.World1123:
                    return "story_11.2.3";
                case PanelId.World1124:
                    return "story_11.2.4";
                case PanelId.World1125:
                    return "story_11.2.5";
                case PanelId.World1126:
                    return "story_11.2.6";
                case PanelId.World1131:
                    return "story_11.3.1";
                case PanelId.World1132:
                    return "story_11.3.2";
                case PanelId.World1133:
                    return "story_11.3.3";
                case PanelId.World1134:
                    return "story_11.3.4";
                case PanelId.World1135:
                    return "story_11.3.5";
                case PanelId.World1136:
                    return "story_11.3.6";
                case PanelId.World1141:
                    return "story_11.4.1";
                case PanelId.World1142:
                    return "story_11.4.2";
                case PanelId.World1143:
                    return "story_11.4.3";
                case PanelId.World1144:
                    return "story_11.4.4";
                case PanelId.World1145:
                    return "story_11.4.5";
                case PanelId.World1146:
                    return "story_11.4.6";
                
                // Every unlisted PanelId, including those of other worlds, returns null, so the
                // caller has to handle a null name.
                default:
                    return null;
            }
        }
    }
}
