using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Additional methods to be used exclusively with DOTweenAnimation
    /// </summary>
    public static class DOTweenAnimationExtensions
    {
        public static bool IsSameOrSubclassOf<T>(this Component t)
        {
            // Returns false for a null component, since is never matches null.
            return t is T;
        }
    }
}
