namespace Bellalin.Unity.Assets
{
    using System;
    using System.Collections;
    using Bellalin.Common.Models.States;
    using UnityEngine;

    /// <summary>
    /// Runs the model's deferred work as coroutines on one scene object, made on first use.
    /// </summary>
    public class UnityScheduler : MonoBehaviour, IScheduler
    {
        private static UnityScheduler instance;

        public static UnityScheduler Instance
        {
            get
            {
                // Unity's == also treats a destroyed object as null, so a destroyed scheduler is
                // replaced on the next access.
                if (instance == null)
                {
                    // Every coroutine runs on this object, so destroying it drops all pending
                    // callbacks.
                    instance = new GameObject("UnityScheduler").AddComponent<UnityScheduler>();
                }

                return instance;
            }
        }

        public void RunAfterEndOfFrame(Action callback)
        {
            this.StartCoroutine(this.RunAfter(new WaitForEndOfFrame(), callback));
        }

        public void RunAfterTime(float seconds, Action callback)
        {
            this.StartCoroutine(this.RunAfter(new WaitForSeconds(seconds), callback));
        }

        public void RunCoroutine(IEnumerator enumerator)
        {
            this.StartCoroutine(enumerator);
        }

        private IEnumerator RunAfter(YieldInstruction wait, Action callback)
        {
            yield return wait;
            callback();
        }
    }
}
