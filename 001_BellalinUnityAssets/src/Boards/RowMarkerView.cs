/*
 * Draws a row marker. OnInitialize writes the localized label for the marked row and shows Line7
 * for marathon markers or Line5 otherwise. Each update the opacity follows the model, and the
 * object is destroyed once that opacity reaches zero or below.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Unity.Assets.Resources;
using UnityEngine;
using TMPro;
using Strings = Bellalin.Unity.Assets.Resources.Strings;

namespace Bellalin.Unity.Assets.Boards
{
    class RowMarkerView : BoardPieces.SpatialView<RowMarker>
    {
        protected override void OnSetOpacity(GameObjectPlus gameObjectPlus)
        {
            gameObjectPlus.SetOpacity(DataContext.Opacity);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            TextMeshPro hud = transform.FindChild("Label").GetComponent<TextMeshPro>();
            hud.text = Strings.Localize(Common.Models.Resources.StringId.RowMarker, DataContext.DemarkedRow);

            transform.FindChild("Line5").gameObject.SetActive(!DataContext.IsMarathon);
            transform.FindChild("Line7").gameObject.SetActive(DataContext.IsMarathon);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // Destroy is used rather than pooling, so a faded marker is removed for good.
            if (DataContext.Opacity <= 0)
            {
                Destroy(gameObject);
            }
        }
    }
}
