using Bellalin.Common.Models;
using UnityEngine;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// Turns a world 3 PanelId into its "story_" name string using a single switch and no stored
    /// state. Each member World3XY maps to "story_3.X.Y", with sections 1 to 4 and panels 1 to 6 in
    /// each, 24 names in total. Other identifiers give null rather than an exception.
    /// </summary>
    public static class World3PanelViewHelper
    {
        /// <summary>
        /// Each case returns a literal, so changing a name means editing it here. For example,
        /// PanelId.World314 returns "story_3.1.4": section 1, panel 4.
        /// </summary>
        public static string PanelIdToName(PanelId panelId)
        {
            switch (panelId)
            {
                // Cases run section by section. The digit after the world number is the section
                // and the last digit is the panel.
                case PanelId.World311:
                    return "story_3.1.1";
                case PanelId.World312:
                    return "story_3.1.2";
                case PanelId.World313:
                    return "story_3.1.3";
                case PanelId.World314:
                    return "story_3.1.4";
                case PanelId.World315:
                    return "story_3.1.5";
                case PanelId.World316:
                    return "story_3.1.6";
                case PanelId.World321:
                    return "story_3.2.1";
                case PanelId.World322:
                    return "story_3.2.2";
                case PanelId.World323:
                    return "story_3.2.3";
                case PanelId.World324:
                    return "story_3.2.4";
                case PanelId.World325:
                    return "story_3.2.5";
                case PanelId.World326:
                    return "story_3.2.6";
                case PanelId.World331:
                    return "story_3.3.1";
                case PanelId.World332:
                    return "story_3.3.2";
                case PanelId.World333:
                    return "story_3.3.3";
                case PanelId.World334:
                    return "story_3.3.4";
                case PanelId.World335:
                    return "story_3.3.5";
                case PanelId.World336:
                    return "story_3.3.6";
                case PanelId.World341:
                    return "story_3.4.1";
                case PanelId.World342:
                    return "story_3.4.2";
                case PanelId.World343:
                    return "story_3.4.3";
                case PanelId.World344:
                    return "story_3.4.4";
                case PanelId.World345:
                    return "story_3.4.5";
                case PanelId.World346:
                    return "story_3.4.6";
                
                // Any PanelId not listed, including those belonging to other worlds, returns null,
                // so a caller should check for null before using the name.
                default:
                    return null;
            }
        }
    }
}
