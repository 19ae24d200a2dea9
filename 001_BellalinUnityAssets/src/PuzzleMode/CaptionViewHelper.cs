/*
 * Returns fixed caption colours: the same dark grey from GetColorFor and white from
 * GetTextColorFor, whatever the speaker value.
 */
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using UnityEngine;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    public static class CaptionViewHelper
    {
        public static Color GetColorFor(Speaker speaker)
        {
            // Each channel is 64/255, about 0.25; the three-argument Color constructor leaves
            // alpha at 1, so the grey is opaque.
            return new Color(64f / 255f, 64f / 255f, 64f / 255f);
        }

        public static Color GetTextColorFor(Speaker speaker)
        {
            switch (speaker)
            {
                default:
                    return Color.white;
            }
        }

    }
}
