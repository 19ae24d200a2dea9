/*
 * Turns World12 CutsceneId values into new CutsceneDefinition objects, filling one slot per
 * requested id in the caller's order.
 */
using System;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    public static class World12CutscenesHelper
    {
        /// <summary>
        /// Output length matches input length, so no ids give an empty array; duplicates give
        /// separate instances, and an explicit null array throws at Length. For example,
        /// (World12Cutscene1, World12Cutscene8) yields a World12Cutscene1Definition followed by a
        /// World12Cutscene8Definition.
        /// </summary>
        public static CutsceneDefinition[] SceneForLevel(params CutsceneId[] cutsceneIds)
        {
            var cutscenes = new CutsceneDefinition[cutsceneIds.Length];
            for (var i = 0; i < cutsceneIds.Length; i++)
            {
                switch (cutsceneIds[i])
                {

#region World12

                    // Unlike the other worlds' helpers, this switch has seven cases:
                    // World12Cutscene1 through World12Cutscene6, plus World12Cutscene8.
                    case CutsceneId.World12Cutscene1:
                        cutscenes[i] = new World12Cutscene1Definition();
                        break;
                    case CutsceneId.World12Cutscene2:
                        cutscenes[i] = new World12Cutscene2Definition();
                        break;
                    case CutsceneId.World12Cutscene3:
                        cutscenes[i] = new World12Cutscene3Definition();
                        break;
                    case CutsceneId.World12Cutscene4:
                        cutscenes[i] = new World12Cutscene4Definition();
                        break;
                    case CutsceneId.World12Cutscene5:
                        cutscenes[i] = new World12Cutscene5Definition();
                        break;
                    case CutsceneId.World12Cutscene6:
                        cutscenes[i] = new World12Cutscene6Definition();
                        break;
                    case CutsceneId.World12Cutscene8:
                        cutscenes[i] = new World12Cutscene8Definition();
                        break;

#endregion

                    // Any id not listed above, including every other world's, throws here, so a
                    // single unmatched id discards all the instances already built for that call.
                    default:
                        throw new ArgumentException("Unable to convert CutsceneId to Cutscene: " + cutsceneIds[i]);
                }
            }

            return cutscenes;
        }
    }
}
