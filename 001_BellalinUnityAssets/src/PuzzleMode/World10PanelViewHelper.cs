/*
 * Turns a world 10 PanelId into its "story_" name string using a single switch and no stored
 * state. Each member World10XY maps to "story_10.X.Y", with X the section from 1 to 4 and Y the
 * panel from 1 to 6, which gives 24 names. Any other identifier yields null rather than an
 * exception.
 */
using Bellalin.Common.Models;
using UnityEngine;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// This is a stateless static helper, so it can be called from anywhere without setup.
    /// </summary>
    public static class World10PanelViewHelper
    {
        /// <summary>
        /// Every case returns a literal, so changing a name means editing its string here. For
        /// example, PanelId.World1034 returns "story_10.3.4": section 3, panel 4.
        /// </summary>
        public static string PanelIdToName(PanelId panelId)
        {
            switch (panelId)
            {
                // The leading "10" in the member name is the world. The next digit is the section
                // and the last digit is the panel.
                case PanelId.World1011:
                    return "story_10.1.1";
                case PanelId.World1012:
                    return "story_10.1.2";
                case PanelId.World1013:
                    return "story_10.1.3";
                case PanelId.World1014:
                    return "story_10.1.4";
                case PanelId.World1015:
                    return "story_10.1.5";
                case PanelId.World1016:
                    return "story_10.1.6";
                case PanelId.World1021:
                    return "story_10.2.1";
                case PanelId.World1022:
                    return "story_10.2.2";
                case PanelId.World1023:
                    return "story_10.2.3";
                case PanelId.World1024:
                    return "story_10.2.4";
                case PanelId.World1025:
                    return "story_10.2.5";
                case PanelId.World1026:
                    return "story_10.2.6";
                case PanelId.World1031:
                    return "story_10.3.1";
                case PanelId.World1032:
                    return "story_10.3.2";
                case PanelId.World1033:
                    return "story_10.3.3";
                case PanelId.World1034:
                    return "story_10.3.4";
                case PanelId.World1035:
                    return "story_10.3.5";
                case PanelId.World1036:
                    return "story_10.3.6";
                case PanelId.World1041:
                    return "story_10.4.1";
                case PanelId.World1042:
                    return "story_10.4.2";
                case PanelId.World1043:
                    return "story_10.4.3";
                case PanelId.World1044:
                    return "story_10.4.4";
                case PanelId.World1045:
                    return "story_10.4.5";
                case PanelId.World1046:
                    return "story_10.4.6";
                
                // Any PanelId not listed here, including panels from other worlds, returns null,
                // so the result should be checked before it is used as a name.
                default:
                    return null;
            }
        }
    }
}
