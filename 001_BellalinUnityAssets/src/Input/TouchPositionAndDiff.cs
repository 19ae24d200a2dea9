/*
 * Plain mutable value type bundling a position, two difference vectors and an integer Id. The
 * constructor sets all four fields and computes nothing itself.
 */
namespace Bellalin.Unity.Assets.Input
{
    using UnityEngine;

    public struct TouchPositionAndDiff
    {
        public Vector2 Position;

        public Vector2 DiffSinceLastFrame;

        public Vector2 DiffSinceFirstTouch;

        public int Id;

        public TouchPositionAndDiff(Vector2 position, Vector2 diffSinceLastFrame, Vector2 diffSinceFirstTouch, int id)
        {
            this.Position = position;
            DiffSinceLastFrame = diffSinceLastFrame;
            this.DiffSinceFirstTouch = diffSinceFirstTouch;
            this.Id = id;
        }
    }
}
