/*
 * Turns a world 1 PanelId into its "story_" name string using a single switch and no other state.
 * Each enum member World1XY maps to "story_1.X.Y", covering sections 1 to 4 with panels 1 to 6 in
 * each, 24 names in all. Identifiers outside that set yield null rather than an exception.
 */
using Bellalin.Common.Models;
using UnityEngine;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// This is a stateless static helper, so it can be called from anywhere without setup.
    /// </summary>
    public static class World1PanelViewHelper
    {
        /// <summary>
        /// Each case returns a literal, so changing a name means editing its string here. For
        /// example, PanelId.World132 returns "story_1.3.2": section 3, panel 2.
        /// </summary>
        public static string PanelIdToName(PanelId panelId)
        {
            switch (panelId)
            {
                // The cases are grouped by section. In each member name, the digit after the world
                // number is the section and the last digit is the panel.
                case PanelId.World111:
                    return "story_1.1.1";
                case PanelId.World112:
                    return "story_1.1.2";
                case PanelId.World113:
                    return "story_1.1.3";
                case PanelId.World114:
                    return "story_1.1.4";
                case PanelId.World115:
                    return "story_1.1.5";
                case PanelId.World116:
                    return "story_1.1.6";
                case PanelId.World121:
                    return "story_1.2.1";
                case PanelId.World122:
                    return "story_1.2.2";
                case PanelId.World123:
                    return "story_1.2.3";
                case PanelId.World124:
                    return "story_1.2.4";
                case PanelId.World125:
                    return "story_1.2.5";
                case PanelId.World126:
                    return "story_1.2.6";
                case PanelId.World131:
                    return "story_1.3.1";
                case PanelId.World132:
                    return "story_1.3.2";
                case PanelId.World133:
                    return "story_1.3.3";
                case PanelId.World134:
                    return "story_1.3.4";
                case PanelId.World135:
                    return "story_1.3.5";
                case PanelId.World136:
                    return "story_1.3.6";
                case PanelId.World141:
                    return "story_1.4.1";
                case PanelId.World142:
                    return "story_1.4.2";
                case PanelId.World143:
                    return "story_1.4.3";
                case PanelId.World144:
                    return "story_1.4.4";
                case PanelId.World145:
                    return "story_1.4.5";
                case PanelId.World146:
                    return "story_1.4.6";
                
                // Any PanelId not listed, including panels from other worlds, returns null, so the
                // result should be checked before use.
                default:
                    return null;
            }
        }
    }
}
