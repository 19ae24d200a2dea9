/*
 * Holds the icon and label text references of a slot button.
 */
using UnityEngine;

namespace Bellalin.Unity.Assets.Lobby
{
    using TMPro;

    public class SlotButtonView : MonoBehaviour
    {
        public TMP_Text Icon;
        public TMP_Text Label;
    }
}
