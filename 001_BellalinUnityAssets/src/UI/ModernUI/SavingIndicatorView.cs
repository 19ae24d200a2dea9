namespace Bellalin.Unity.Assets.UI.ModernUI
{
    using Common.Models.Resources;
    using TMPro;
    using UnityEngine;

    /// <summary>
    /// Places the saving indicator near the bottom-left corner of the screen and fills in its
    /// localized text.
    /// </summary>
    public class SavingIndicatorView : MonoBehaviour
    {
        public void Start()
        {
            // Screen point (0,0) is the bottom-left corner. Z is zeroed, and the result is then
            // moved in by one world unit on each axis.
            Vector3 vector = Camera.main.ScreenToWorldPoint(new Vector2(0, 0));
            vector.z = 0;
            this.transform.localPosition = new Vector3(1, 1) + vector;

            this.transform.FindChild("Label").GetComponent<TextMeshPro>().text = Assets.Resources.Strings.Localize(StringId.Saving);
        }
    }
}
