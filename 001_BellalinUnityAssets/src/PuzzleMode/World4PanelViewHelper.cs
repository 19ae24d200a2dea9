/*
 * Turns a world 4 PanelId into its "story_" name string using a single switch and no other state.
 * Each member World4XY maps to "story_4.X.Y", covering sections 1 to 4 with panels 1 to 6 in each,
 * which gives 24 names. Identifiers outside this set yield null instead of throwing.
 */
using Bellalin.Common.Models;
using UnityEngine;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// This is a stateless static helper, so it can be called from anywhere without setup.
    /// </summary>
    public static class World4PanelViewHelper
    {
        /// <summary>
        /// Each case returns a fixed literal. For example, PanelId.World426 returns "story_4.2.6":
        /// section 2, panel 6.
        /// </summary>
        public static string PanelIdToName(PanelId panelId)
        {
            switch (panelId)
            {
                // In each member name, the digit after the world number is the section and the
                // last digit is the panel; the cases follow that order.
                case PanelId.World411:
                    return "story_4.1.1";
                case PanelId.World412:
                    return "story_4.1.2";
                case PanelId.World413:
                    return "story_4.1.3";
                case PanelId.World414:
                    return "story_4.1.4";
                case PanelId.World415:
                    return "story_4.1.5";
                case PanelId.World416:
                    return "story_4.1.6";
                case PanelId.World421:
                    return "story_4.2.1";
                case PanelId.World422:
                    return "story_4.2.2";
                case PanelId.World423:
                    return "story_4.2.3";
                case PanelId.World424:
                    return "story_4.2.4";
                case PanelId.World425:
                    return "story_4.2.5";
                case PanelId.World426:
                    return "story_4.2.6";
                case PanelId.World431:
                    return "story_4.3.1";
                case PanelId.World432:
                    return "story_4.3.2";
                case PanelId.World433:
                    return "story_4.3.3";
                case PanelId.World434:
                    return "story_4.3.4";
                case PanelId.World435:
                    return "story_4.3.5";
                case PanelId.World436:
                    return "story_4.3.6";
                case PanelId.World441:
                    return "story_4.4.1";
                case PanelId.World442:
                    return "story_4.4.2";
                case PanelId.World443:
                    return "story_4.4.3";
                case PanelId.World444:
                    return "story_4.4.4";
                case PanelId.World445:
                    return "story_4.4.5";
                case PanelId.World446:
                    return "story_4.4.6";                

                // Any PanelId not listed, including panels of other worlds, returns null, so the
                // result should be checked before use.
                default:
                    return null;
            }
        }
    }
}
