/*
 * Turns World6 CutsceneId values into new CutsceneDefinition objects, one slot per requested id,
 * in the order given.
 */
using System;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    public static class World6CutscenesHelper
    {
        /// <summary>
        /// Output length equals input length, so an empty call returns an empty array; duplicate
        /// ids yield separate instances, and an explicit null array throws at Length.
        /// </summary>
        public static CutsceneDefinition[] SceneForLevel(params CutsceneId[] cutsceneIds)
        {
            var cutscenes = new CutsceneDefinition[cutsceneIds.Length];
            for (var i = 0; i < cutsceneIds.Length; i++)
            {
                switch (cutsceneIds[i])
                {

#region World6

                    case CutsceneId.World6Cutscene1:
                        cutscenes[i] = new World6Cutscene1Definition();
                        break;

                    case CutsceneId.World6Cutscene2:
                        cutscenes[i] = new World6Cutscene2Definition();
                        break;

                    case CutsceneId.World6Cutscene3:
                        cutscenes[i] = new World6Cutscene3Definition();
                        break;

                    case CutsceneId.World6Cutscene4:
                        cutscenes[i] = new World6Cutscene4Definition();
                        break;

#endregion

                    // An id outside the four World6 cases, such as another world's, throws and the
                    // partly filled array is abandoned.
                    default:
                        throw new ArgumentException("Unable to convert CutsceneId to Cutscene: " + cutsceneIds[i]);
                }
            }

            return cutscenes;
        }
    }
}
