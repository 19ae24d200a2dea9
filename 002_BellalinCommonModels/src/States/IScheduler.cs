/*
 * Defers callbacks until after the end of a frame or after a number of seconds, and runs an
 * IEnumerator as a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Bellalin.Common.Models.States
{
    public interface IScheduler
    {
        void RunAfterEndOfFrame(Action callback);
        void RunAfterTime(float seconds, Action callback);
        void RunCoroutine(IEnumerator enumerator);
    }
}
