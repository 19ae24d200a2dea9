namespace Bellalin.Unity.Assets.UI.Title
{
    using System.Collections;
    using UnityEngine;

    /// <summary>
    /// The blocks beside the title logo: hidden at once, shown again after the logo's delay.
    /// </summary>
    public class TitleBlocksContainerView : MonoBehaviour
    {
        public void Show(float delay)
        {
            // Cancels a pending show, so only the latest delay counts.
            this.StopAllCoroutines();
            this.StartCoroutine(this.ShowAfter(delay));
        }

        public void Hide()
        {
            // Without this, a pending ShowAfter would turn the blocks back on after Hide.
            this.StopAllCoroutines();
            this.SetBlocksActive(false);
        }

        private IEnumerator ShowAfter(float delay)
        {
            yield return new WaitForSeconds(delay);
            this.SetBlocksActive(true);
        }

        private void SetBlocksActive(bool active)
        {
            // Only direct children are toggled; deeper objects follow their parent.
            for (int i = 0; i < this.transform.childCount; i++)
            {
                this.transform.GetChild(i).gameObject.SetActive(active);
            }
        }
    }
}
