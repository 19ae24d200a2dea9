/*
 * Turns World8 CutsceneId values into new CutsceneDefinition objects, one per requested id, placed
 * in argument order.
 */
using System;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    public static class World8CutscenesHelper
    {
        /// <summary>
        /// Result length equals input length, so an empty call returns an empty array; duplicates
        /// create separate instances, and an explicit null array throws at Length.
        /// </summary>
        public static CutsceneDefinition[] SceneForLevel(params CutsceneId[] cutsceneIds)
        {
            var cutscenes = new CutsceneDefinition[cutsceneIds.Length];
            for (var i = 0; i < cutsceneIds.Length; i++)
            {
                switch (cutsceneIds[i])
                {

#region World8

                    case CutsceneId.World8Cutscene1:
                        cutscenes[i] = new World8Cutscene1Definition();
                        break;

                    case CutsceneId.World8Cutscene2:
                        cutscenes[i] = new World8Cutscene2Definition();
                        break;

                    case CutsceneId.World8Cutscene3:
                        cutscenes[i] = new World8Cutscene3Definition();
                        break;

                    case CutsceneId.World8Cutscene4:
                        cutscenes[i] = new World8Cutscene4Definition();
                        break;

#endregion

                    // An id outside the four World8 cases, such as another world's, throws and the
                    // partly filled array is never returned.
                    default:
                        throw new ArgumentException("Unable to convert CutsceneId to Cutscene: " + cutsceneIds[i]);
                }
            }

            return cutscenes;
        }
    }
}
