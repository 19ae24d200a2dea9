// Stand-in for DOTween Pro's DOTweenAnimation: a tween set up in the editor on an object, with its id, duration,
// whether it plays at once and is killed at its end, and its OnComplete event. Nothing is drawn, so the tween
// moves no value: only its time runs.
using UnityEngine;
using UnityEngine.Events;

namespace DG.Tweening
{
    /// <summary>
    /// A tween made in the editor: created when its object wakes, played again by its id (DOTween.Restart),
    /// its OnComplete event called at its end.
    /// </summary>
    public class DOTweenAnimation : MonoBehaviour
    {
        public string id;
        public float duration = 1f;
        public bool autoPlay = true;
        public bool autoKill = true;
        public UnityEvent onComplete = new UnityEvent();

        private void Awake()
        {
            var tween = Tweens.Float(this, () => 0f, v => { }, 1f, this.duration).SetId(this.id).SetAutoKill(this.autoKill).OnComplete(this.onComplete.Invoke);
            if (!this.autoPlay)
            {
                tween.Pause();
            }
        }
    }
}
