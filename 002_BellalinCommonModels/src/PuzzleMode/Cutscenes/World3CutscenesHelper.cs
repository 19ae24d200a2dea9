/*
 * Turns World3 CutsceneId values into new CutsceneDefinition objects, one slot per requested id,
 * in argument order.
 */
using System;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    public static class World3CutscenesHelper
    {
        /// <summary>
        /// Output and input have equal length, so an empty call gives an empty array; each
        /// duplicate id gets its own instance, and an explicit null array throws at Length.
        /// </summary>
        public static CutsceneDefinition[] SceneForLevel(params CutsceneId[] cutsceneIds)
        {
            var cutscenes = new CutsceneDefinition[cutsceneIds.Length];
            for (var i = 0; i < cutsceneIds.Length; i++)
            {
                switch (cutsceneIds[i])
                {

#region World3

                    case CutsceneId.World3Cutscene1:
                        cutscenes[i] = new World3Cutscene1Definition();
                        break;

                    case CutsceneId.World3Cutscene2:
                        cutscenes[i] = new World3Cutscene2Definition();
                        break;

                    case CutsceneId.World3Cutscene3:
                        cutscenes[i] = new World3Cutscene3Definition();
                        break;

                    case CutsceneId.World3Cutscene4:
                        cutscenes[i] = new World3Cutscene4Definition();
                        break;

#endregion

                    // Any id outside the four World3 cases, including another world's, throws and
                    // discards whatever was already built.
                    default:
                        throw new ArgumentException("Unable to convert CutsceneId to Cutscene: " + cutsceneIds[i]);
                }
            }

            return cutscenes;
        }
    }
}
