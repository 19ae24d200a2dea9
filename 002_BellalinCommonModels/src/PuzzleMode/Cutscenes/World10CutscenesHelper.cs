/*
 * Turns World10 CutsceneId values into new CutsceneDefinition objects, one per requested id, in
 * the order the caller gives them.
 */
using System;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    public static class World10CutscenesHelper
    {
        /// <summary>
        /// The result has the same length as the input, so an empty call returns an empty array;
        /// repeated ids give separate instances, and an explicit null array throws at Length.
        /// </summary>
        public static CutsceneDefinition[] SceneForLevel(params CutsceneId[] cutsceneIds)
        {
            var cutscenes = new CutsceneDefinition[cutsceneIds.Length];
            for (var i = 0; i < cutsceneIds.Length; i++)
            {
                switch (cutsceneIds[i])
                {

#region World10

                    case CutsceneId.World10Cutscene1:
                        cutscenes[i] = new World10Cutscene1Definition();
                        break;

                    case CutsceneId.World10Cutscene2:
                        cutscenes[i] = new World10Cutscene2Definition();
                        break;

                    case CutsceneId.World10Cutscene3:
                        cutscenes[i] = new World10Cutscene3Definition();
                        break;

                    case CutsceneId.World10Cutscene4:
                        cutscenes[i] = new World10Cutscene4Definition();
                        break;

#endregion

                    // Any id outside the four World10 cases, including another world's, throws
                    // here and discards the partly filled array.
                    default:
                        throw new ArgumentException("Unable to convert CutsceneId to Cutscene: " + cutsceneIds[i]);
                }
            }

            return cutscenes;
        }
    }
}
