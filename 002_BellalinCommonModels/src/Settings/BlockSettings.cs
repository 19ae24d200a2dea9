/*
 * Holds the animation durations for blocks, stored as given and settable later.
 */
namespace Bellalin.Common.Models.Settings {
    public sealed class BlockSettings {
        public const float DefaultMovementTime = 0.1f;

        public BlockSettings(float movementTime, float destructionTime, float disperseTime, float collectionTime) {
            DisperseTime = disperseTime;
            MovementTime = movementTime;
            DestructionTime = destructionTime;
            CollectionTime = collectionTime;
            // FallTime has no parameter of its own. It starts equal to movementTime and can only
            // differ once its setter is used.
            FallTime = movementTime;
        }

        public float MovementTime { get; set; }
        public float DestructionTime { get; set; }
        public float DisperseTime { get; set; }
        public float CollectionTime { get; set; }
        public float FallTime { get; set; }
    }
}
