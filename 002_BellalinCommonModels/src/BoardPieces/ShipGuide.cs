/*
 * Holds a ship's aiming guide state: visibility, colour masks, a tweened opacity and a pulse
 * scale. FadeIn starts an opacity tween from 0 to 1, CancelFadeIn drops it, and Update, called by
 * the ship each frame, advances the tween and the pulse.
 */
using System;
using Bellalin.Common.Models.Tweens;

namespace Bellalin.Common.Models.BoardPieces
{
  internal class ShipGuide : IShipGuide
  {
    private readonly float _fadeInTime;
    private Tween _alphaTween;

    public ShipGuide(float fadeInTime) {
      _fadeInTime = fadeInTime;
      Opacity = 1;
      Scale = 1f;
    }

    public bool ShowGuide { get; set; }
    public byte GuideColorMask { get; set; }
    public byte DoubleShotSecondaryGuideColorMask { get; set; }
    public float Opacity { get; set; }
    public bool ShouldPulse { get; set; }
    public float Scale { get; private set; }

    public void FadeIn() {
      ShowGuide = true;
      Opacity = 0;
      _alphaTween = TweenFactory.Tween(0, 1, _fadeInTime);
      _alphaTween.UpdateHandler = (value) => Opacity = value;
      GuideColorMask = 255;
      DoubleShotSecondaryGuideColorMask = 255;
    }
    public void CancelFadeIn() {
      ShowGuide = false;
      Opacity = 0;
      if (_alphaTween != null) {
        _alphaTween.UpdateHandler = null;
        _alphaTween = null;
      }
      GuideColorMask = 255;
      DoubleShotSecondaryGuideColorMask = 255;
    }
    /// <summary>
    /// A pulse grows Scale by 8 per second up to 1.5, clears ShouldPulse, then shrinks back to 1.
    /// That takes about 1/16 second each way.
    /// </summary>
    public void Update(float elapsedTime) {
      if (_alphaTween != null) {
        _alphaTween.Update(elapsedTime);
        if (_alphaTween.IsFinished) {
          _alphaTween.UpdateHandler = null;
          _alphaTween = null;
        }
      }

      var modifier = ShouldPulse ? elapsedTime : -elapsedTime;
      modifier *= 8f;

      Scale = Math.Min(1.5f, Math.Max(1f, Scale + modifier));

      if (Scale >= 1.5f) {
        ShouldPulse = false;
      }
    }
  }
}
