/*
 * Builds a stack of token sprites under this object and slides the stack up into place. Start
 * copies this object's sprite and sorting settings into NumberOfTokens new child renderers, then
 * starts AnimateIn, which moves this object and, with it, its children.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Tweens.Easings;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.Sounds;
using DG.Tweening;
using System.Collections;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games.States
{
    public class TokenStackView : MonoBehaviour
    {
        /// <summary>
        /// A value of zero or less creates no children; as a public field, Unity's serialized value
        /// can replace the default of 5.
        /// </summary>
        public int NumberOfTokens = 5;

        public TokenStackView() : base()
        {
        }

        public void Start()
        {
            SpriteRenderer sprite = this.gameObject.GetComponent<SpriteRenderer>();

            for (int i = 0; i < this.NumberOfTokens; ++i)
            {
                GameObject childGameObject = new GameObject();

                SpriteRenderer childSprite = childGameObject.AddComponent<SpriteRenderer>();
                childSprite.sprite = sprite.sprite;
                childSprite.sortingLayerID = sprite.sortingLayerID;
                childSprite.sortingOrder = sprite.sortingOrder;
                childGameObject.transform.SetParent(this.transform, false);

                Vector3 offset = Vector3.zero;
                // Each token is 0.1 higher and 0.001 nearer on z than the last; with 5 tokens the
                // top one sits at (0, 0.4, -0.004).
                offset.y += i * 0.1f;
                offset.z += i * -0.001f;
                childGameObject.transform.localPosition = offset;
            }

            this.StartCoroutine(this.AnimateIn());
        }

        private IEnumerator AnimateIn()
        {
            // The target is wherever the object stands when Start runs; the stack starts 6 units
            // below it and eases up over 1 second.
            Vector3 targetPosition = this.transform.localPosition;
            Vector3 startPosition = targetPosition + new Vector3(0.0f, -6.0f);

            Vector3 deltaPosition = targetPosition - startPosition;

            this.transform.localPosition = startPosition;

            float runtime = 1.0f;
            for (float t = 0; t < runtime; t += Time.deltaTime)
            {
                this.transform.localPosition = startPosition + deltaPosition * ElasticEasing.BackOut(0.0f, 1.0f, runtime, t);
                yield return null;
            }

            this.transform.localPosition = targetPosition;
        }
    }
}
