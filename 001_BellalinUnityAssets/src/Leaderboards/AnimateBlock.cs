using System.Collections;
using UnityEngine;

namespace Bellalin.Unity.Assets.Leaderboards
{
    /// <summary>
    /// A status block (pending, error, no results) that pops in each time it is shown: it grows
    /// from nothing to full size over Duration seconds.
    /// </summary>
    public class AnimateBlock : MonoBehaviour
    {
        public float Duration = 0.25f;

        public void Animate()
        {
            this.StopAllCoroutines();
            this.StartCoroutine(this.PopIn());
        }

        private IEnumerator PopIn()
        {
            for (float t = 0f; t < this.Duration; t += Time.deltaTime)
            {
                this.transform.localScale = Vector3.one * (t / this.Duration);
                yield return null;
            }

            this.transform.localScale = Vector3.one;
        }
    }
}
