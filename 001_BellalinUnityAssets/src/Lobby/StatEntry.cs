/*
 * One row of a stats list: CreateStat writes the given title and value into its two text fields.
 */
using UnityEngine;

namespace Bellalin.Unity.Assets.Lobby
{
    using TMPro;

    public class StatEntry : MonoBehaviour
    {
        public TMP_Text StatTitle;
        public TMP_Text StatValue;

        public void CreateStat(string title, string value)
        {
            StatTitle.text = title;
            StatValue.text = value;
        }
    }
}
