/*
 * Wraps a GameObject and writes its local position and z rotation only when the values passed to
 * SetValues differ from the last ones written. The existing z position is left untouched.
 */
using Bellalin.Common.Models.Utilities;
using UnityEngine;
using Vector2 = Bellalin.Common.Models.Utilities.Vector2;
using Vector3 = UnityEngine.Vector3;

namespace Bellalin.Unity.Assets.Simulations
{
    internal class PositionRotationCache
    {
        private const float BigNumber = 123456789f;

        private GameObjectPlus gameObjectPlus;

        private float previousX;
        private float previousY;
        private float previousRotation;

        public PositionRotationCache(GameObject gameObject)
        {
            gameObjectPlus = new GameObjectPlus(gameObject);
            // These sentinel start values make the first SetValues call write both position and
            // rotation.
            previousX = BigNumber;
            previousY = BigNumber;
            previousRotation = BigNumber;
        }

        public GameObjectPlus GameObjectPlus
        {
            get { return gameObjectPlus; }
        }

        public void SetValues(Vector2 position, float rotation)
        {
            if (gameObjectPlus.IsNGUISprite)
            {
                // Scaled before the comparison, so the cached X and Y are in the same units as the
                // transform.
                position *= Constants.PixelsPerUnit;
            }

            if (position.Y != previousY || position.X != previousX)
            {
                previousX = position.X;
                previousY = position.Y;
                gameObjectPlus.GameObject.transform.localPosition = new Vector3(previousX, previousY, gameObjectPlus.GameObject.transform.localPosition.z);
            }

            if (rotation != previousRotation)
            {
                previousRotation = rotation;
                // Rotation arrives in radians, so π/2 becomes 90 degrees about z.
                gameObjectPlus.GameObject.transform.localEulerAngles = new Vector3(0f, 0f, previousRotation * (180f / Mathf.PI));
            }
        }
    }
}
