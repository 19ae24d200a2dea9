/*
 * Gives a UI element scale feedback for pointer events using DOTween: it grows slightly on hover,
 * shrinks on press and springs back on release. Each handler kills the tweens running on the
 * transform first, so the animations never fight.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
// stick this on a button to have it respond well

using DG.Tweening;

namespace Bellalin.Unity.Assets.Trials
{
    public class JuicyButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IPointerEnterHandler
    {
        private bool isHovered = false;

        public void OnDisable()
        {
            transform.DOKill();
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            // The flag stops repeated enter events from stacking growth. SetRelative adds 0.05, so
            // a scale of 1 becomes 1.05.
            if (isHovered == false)
            {
                isHovered = true;
                transform.DOKill();
                transform.DOScale(0.05f, 0.5f).SetRelative().SetEase(Ease.OutBack);
            }
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (isHovered)
            {
                transform.DOKill();
                isHovered = false;
                transform.DOScale(1.0f, 0.2f).SetEase(Ease.OutQuad);
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            transform.DOKill();
            transform.DOScale(0.9f, 0.2f).SetEase(Ease.OutBack);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            transform.DOKill();
            // Release always returns to scale 1, even while the pointer is still hovering.
            transform.DOScale(1.0f, 1.0f).SetEase(Ease.OutElastic);
        }
    }
}
