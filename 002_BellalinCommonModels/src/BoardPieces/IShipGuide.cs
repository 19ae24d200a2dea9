/*
 * Declares the ship's aiming guide, with colour masks, pulse and fade, advanced by its own Update
 * call.
 */
using System;

namespace Bellalin.Common.Models.BoardPieces
{
    public interface IShipGuide
    {
        Boolean ShowGuide { get; set; }
        byte GuideColorMask { get; set; }
        byte DoubleShotSecondaryGuideColorMask { get; set; }
        Boolean ShouldPulse { get; set; }
        /// <summary>
        /// Has its own Opacity, since IShipGuide does not extend ISpatial.
        /// </summary>
        float Opacity { get; set; }
        float Scale { get; }
        void FadeIn();
        void CancelFadeIn();
        void Update(float elapsedTime);
    }
}
