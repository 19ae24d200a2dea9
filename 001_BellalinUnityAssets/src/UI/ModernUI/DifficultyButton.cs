/*
 * Builds a practice-puzzle difficulty row with a localized label along its bottom edge and three
 * star images along its top edge. Each star carries a DifficultStar that writes its own index into
 * the static PracticePuzzleDifficultySelectionMenu.DifficultyIndex. That static index is the only
 * state linking the stars to the row. OnInitialize fills the stars once from it, and OnUpdate
 * polls it and swaps sprites only when it differs from the last value seen.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

using Bellalin.Unity.Assets.Resources;
using Bellalin.Common.Models.Resources;

using Bellalin.Common.Models.Games.States;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    class DifficultyButton : MenuControlBase
    {
        private Image menuStar0;
        private Image menuStar1;
        private Image menuStar2;
        private int previousDifficultySelection;

        protected override float Height { get { return 150.0f; } }

        public override Vector2 CursorSize { get { return new Vector2(1073.0f, 150.0f); } }

        protected override void OnSetPosition()
        {
            // Moves an existing child named "Cursor", if there is one, 25 units above its anchor.
            // Without such a child the call does nothing.
            var cursorRoot = this.transform.FindChild("Cursor");
            if (cursorRoot != null)
            {
                var rt = cursorRoot.GetComponent<RectTransform>();
                rt.anchoredPosition = new Vector2(0.0f, 25.0f);
            }
        }

        protected override void OnInitialize()
        {
            // Text 
            {
                var textGo = new GameObject();
                textGo.transform.SetParent(transform, false);
                textGo.transform.localPosition = Vector3.zero;
                textGo.transform.localScale = Vector3.one;

                var text = textGo.AddComponent<TextMeshProUGUI>();
                text.name = "Difficulty";
                text.text = Strings.Localize(StringId.PracticePuzzleDifficulty);
                text.font = Fonts.Instance.MainTMPFont;
                text.fontStyle = FontStyles.Bold;
                text.fontSize = 36.0f;
                text.fontSizeMax = 36.0f;
                text.fontSizeMin = 8.0f;
                text.enableAutoSizing = true;

                text.color = UNHIGHLIGHTED_FONT_COLOR;
                text.alignment = TextAlignmentOptions.Center;

                var rt = textGo.GetComponent<RectTransform>();
                // Both anchors sit on the bottom edge and span the full width, and the width delta
                // is zero, so the label stretches across the row at a height of 36. Auto sizing
                // shrinks the text to as little as 8 points when it does not fit.
                rt.sizeDelta = new Vector2(0.0f, text.fontSize);

                rt.pivot = new Vector2(1.0f, 0.0f);
                rt.anchorMin = new Vector2(0.0f, 0.0f);
                rt.anchorMax = new Vector2(1.0f, 0.0f);
            }

            // Star 0
            {
                var starRoot = new GameObject();
                starRoot.transform.SetParent(transform, false);
                starRoot.transform.localPosition = Vector3.zero;
                starRoot.transform.localScale = Vector3.one;

                // Each star gets its own GameObject, so its DifficultStar receives pointer events
                // only for that star's area. Difficulty is the index it writes on hover or press.
                var diff = starRoot.AddComponent<DifficultStar>();
                diff.Difficulty = 0;

                this.menuStar0 = starRoot.AddComponent<Image>();
                this.menuStar0.name = "Star0";
                // Star 0 stays filled for every index. Stars 1 and 2 fill once the index reaches 1
                // and 2, giving one, two or three filled stars.
                this.menuStar0.sprite = Atlases.Instance.Star;
                PositionStar(this.menuStar0, 0);
            }

            // Star 1
            {
                var starRoot = new GameObject();
                starRoot.transform.SetParent(transform, false);
                starRoot.transform.localPosition = Vector3.zero;
                starRoot.transform.localScale = Vector3.one;

                var diff = starRoot.AddComponent<DifficultStar>();
                diff.Difficulty = 1;

                this.menuStar1 = starRoot.AddComponent<Image>();
                this.menuStar1.name = "Star1";
                this.menuStar1.sprite = Atlases.Instance.StarEmpty;
                PositionStar(this.menuStar1, 1);
            }

            // Star 2
            {
                var starRoot = new GameObject();
                starRoot.transform.SetParent(transform, false);
                starRoot.transform.localPosition = Vector3.zero;
                starRoot.transform.localScale = Vector3.one;

                var diff = starRoot.AddComponent<DifficultStar>();
                diff.Difficulty = 2;

                this.menuStar2 = starRoot.AddComponent<Image>();
                this.menuStar2.name = "Star2";
                this.menuStar2.sprite = Atlases.Instance.StarEmpty;
                PositionStar(this.menuStar2, 2);
            }

            // Recording the current index here keeps OnUpdate from redrawing on its first frame.
            previousDifficultySelection = PracticePuzzleDifficultySelectionMenu.DifficultyIndex;
            menuStar1.sprite = PracticePuzzleDifficultySelectionMenu.DifficultyIndex > 0 ? Atlases.Instance.Star : Atlases.Instance.StarEmpty;
            menuStar2.sprite = PracticePuzzleDifficultySelectionMenu.DifficultyIndex > 1 ? Atlases.Instance.Star : Atlases.Instance.StarEmpty;
        }

        /// <summary>
        /// Places star i (0, 1 or 2) in a row centred on the top middle of the button, with 20
        /// units between stars. For a 60-unit-wide sprite, starWidth is 30: i = 0 gives left and
        /// right edges of -110 and -50, i = 1 gives -30 and 30, and i = 2 gives 50 and 110, so the
        /// middle star sits on the centre line.
        /// </summary>
        private void PositionStar(Image starImage, int i)
        {
            starImage.SetNativeSize();

            var starWidth = starImage.preferredWidth / 2.0f;
            var spacing = 20f;
            var xPos1 = (i - 1) * 2 * starWidth + (i - 1) * spacing - starWidth;
            var xPos2 = xPos1 + (2 * starWidth);

            var rt = starImage.gameObject.GetComponent<RectTransform>();
            rt.pivot = new Vector2(0.5f, 1.0f);
            rt.anchorMin = new Vector2(0.5f, 1.0f);
            rt.anchorMax = new Vector2(0.5f, 1.0f);
            rt.offsetMin = new Vector2(xPos1, 0.0f);
            rt.offsetMax = new Vector2(xPos2, 0.0f);

            // The offsets above leave the image with zero height. This second call restores the
            // sprite's native size at the position they set, and the top-edge pivot keeps the star
            // hanging down from the top.
            starImage.SetNativeSize();
        }

        protected override void OnUpdate()
        {
            if (previousDifficultySelection != PracticePuzzleDifficultySelectionMenu.DifficultyIndex)
            {
                previousDifficultySelection = PracticePuzzleDifficultySelectionMenu.DifficultyIndex;
                menuStar1.sprite = PracticePuzzleDifficultySelectionMenu.DifficultyIndex > 0 ? Atlases.Instance.Star : Atlases.Instance.StarEmpty;
                menuStar2.sprite = PracticePuzzleDifficultySelectionMenu.DifficultyIndex > 1 ? Atlases.Instance.Star : Atlases.Instance.StarEmpty;
            }
        }
    }

    class DifficultStar : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler
    {
        public int Difficulty;

        public void OnPointerEnter(PointerEventData eventData)
        {
            // Hovering alone changes the selection, so moving the pointer across the stars
            // previews each difficulty. DifficultyButton picks up the new value on its next
            // update.
            PracticePuzzleDifficultySelectionMenu.DifficultyIndex = Difficulty;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            PracticePuzzleDifficultySelectionMenu.DifficultyIndex = Difficulty;
        }
    }
}
