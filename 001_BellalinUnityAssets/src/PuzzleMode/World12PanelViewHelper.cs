/*
 * Turns a world 12 PanelId into its "story_" name string through one switch with no state, and
 * returns null for anything unlisted. Unlike the other worlds, the sections vary in size. Section
 * 1 has panels 1 to 6; sections 2, 3, 4 and 5 have panels 1 to 3; section 6 has panels 1 to 10;
 * and the cases then continue with section 8, panels 1 to 6. That makes 34 names in all.
 */
using Bellalin.Common.Models;
using UnityEngine;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// A stateless static helper, so it can be called from anywhere without setup.
    /// </summary>
    public static class World12PanelViewHelper
    {
        /// <summary>
        /// Every case returns a literal. For example, PanelId.World1242 returns "story_12.4.2":
        /// section 4, panel 2.
        /// </summary>
        public static string PanelIdToName(PanelId panelId)
        {
            switch (panelId)
            {
                case PanelId.World1211:
                    return "story_12.1.1";
                case PanelId.World1212:
                    return "story_12.1.2";
                case PanelId.World1213:
                    return "story_12.1.3";
                case PanelId.World1214:
                    return "story_12.1.4";
                case PanelId.World1215:
                    return "story_12.1.5";
                case PanelId.World1216:
                    return "story_12.1.6";
                // From here the sections hold three panels each, so World1224 and later values are
                // not matched by this switch.
                case PanelId.World1221:
                    return "story_12.2.1";
                case PanelId.World1222:
                    return "story_12.2.2";
                case PanelId.World1223:
                    return "story_12.2.3";
                case PanelId.World1231:
                    return "story_12.3.1";
                case PanelId.World1232:
                    return "story_12.3.2";
                case PanelId.World1233:
                    return "story_12.3.3";
                case PanelId.World1241:
                    return "story_12.4.1";
                case PanelId.World1242:
                    return "story_12.4.2";
                case PanelId.World1243:
                    return "story_12.4.3";
                case PanelId.World1251:
                    return "story_12.5.1";
                case PanelId.World1252:
                    return "story_12.5.2";
                case PanelId.World1253:
                    return "story_12.5.3";
                case PanelId.World1261:
                    return "story_12.6.1";
                case PanelId.World1262:
                    return "story_12.6.2";
                case PanelId.World1263:
                    return "story_12.6.3";
                case PanelId.World1264:
                    return "story_12.6.4";
                case PanelId.World1265:
                    return "story_12.6.5";
                case PanelId.World1266:
                    return "story_12.6.6";
                case PanelId.World1267:
                    return "story_12.6.7";
                case PanelId.World1268:
                    return "story_12.6.8";
                case PanelId.World1269:
                    return "story_12.6.9";
                // The digits in member names have no separators, so World12610 means section 6,
                // panel 10; the returned string makes the split explicit as "story_12.6.10".
                case PanelId.World12610:
                    return "story_12.6.10";
                // The cases after section 6 continue with section 8.
                case PanelId.World1281:
                    return "story_12.8.1";
                case PanelId.World1282:
                    return "story_12.8.2";
                case PanelId.World1283:
                    return "story_12.8.3";
                case PanelId.World1284:
                    return "story_12.8.4";
                case PanelId.World1285:
                    return "story_12.8.5";
                case PanelId.World1286:
                    return "story_12.8.6";
                
                // Any PanelId not matched above, including those of other worlds, returns null, so
                // callers should check for null before using the name.
                default:
                    return null;
            }
        }
    }
}
