/*
 * Changes only a SpriteRenderer's alpha; Color is a struct, so the edited copy must be assigned
 * back.
 */
using UnityEngine;

namespace Bellalin.Unity.Assets
{
    public static class SpriteExtensions
    {
        public static void SetOpacity(this SpriteRenderer spriteRenderer, float opacity)
        {
            var color = spriteRenderer.color;
            color.a = opacity;
            spriteRenderer.color = color;
        }
    }
}
