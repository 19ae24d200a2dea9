/*
 * Boots the app from a splash: Start starts GameView's stopwatch and calls
 * PlatformServicesView.PreLoad, quitting if it reports failure. Update then waits until the
 * platform services report IsPreloaded, initialises DOTween, sets exiting so nothing starts twice,
 * and runs LoadAsync. LoadAsync instantiates each platform-specific prefab listed in the settings,
 * additively loads scene index 1, and then fades the splash out before destroying it and this
 * object.
 */
using System.Collections;
using Bellalin.Common.Models.Commands;
using DG.Tweening;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games
{
    public class StartView : MonoBehaviour
    {
        public GameObject Splash;

        /// <summary>
        /// Fade length in seconds; at 60 frames per second the splash fades over about 20 frames.
        /// </summary>
        private static readonly float FadeDuration = 0.33f;

        private bool appStartSucceeded;
        private bool loadingStarted;
        /// <summary>
        /// Set once loading begins, so Update stops reading PlatformServicesView and never starts
        /// LoadAsync a second time.
        /// </summary>
        private bool exiting;

        public void Start ()
        {
            GameView.Stopwatch.Start ();

            try
            {
                this.appStartSucceeded = PlatformServicesView.PreLoad ();
                if (!this.appStartSucceeded)
                    Application.Quit ();
            }
            catch (System.Exception e)
            {
                Debug.LogError ("Error: PreLoad!");
                Debug.LogException (e);
                throw;
            }
        }

        public void Update ()
        {
            var canStartGame = false;
            if (!this.exiting) // HACK: when exiting, PlatformServicesView.Instance will be null
            {
                
                if (this.appStartSucceeded)
                {
                    if (!this.loadingStarted)
                    {
                        var platformServices = PlatformServicesView.Instance; // HACK: crashes if not there
                        this.loadingStarted = true;
                        // Loading can start on the first frame if preloading has already finished;
                        // otherwise later frames keep checking and log an error each frame until
                        // it has.
                        canStartGame = PlatformServicesView.Instance.IsPreloaded;
                    }
                    else
                    {
                        if (!PlatformServicesView.Instance.IsPreloaded)
                            Debug.LogError ("Error: Not preloaded!");
                        else
                            canStartGame = true;
                    }
                }
            }
            if (canStartGame)
            {
                try
                {
                    // A DOTween init failure is logged but does not stop loading.
                    DG.Tweening.DOTween.Init (false, false, LogBehaviour.ErrorsOnly);
                } catch (System.Exception e)
                {
                    Debug.LogError ("Error: DOTween Init!");
                    Debug.LogException (e);

                }

                exiting = true;
                StartCoroutine (this.LoadAsync ());
            }
        }

        private IEnumerator LoadAsync ()
        {
            var resourcesToPreLoad = PlatformServicesView.Instance.GameServiceSettings.PlatformSpecificResourcesToPreLoad;
            if (resourcesToPreLoad != null)
            {
                for (int i = 0; i < resourcesToPreLoad.Length; ++i)
                {
                    var resourceLoader = UnityEngine.Resources.LoadAsync ("PlatformSpecific/" + resourcesToPreLoad[i]);
                    yield return resourceLoader;
                    // Entries are loaded from Resources/PlatformSpecific; an asset that is not a
                    // GameObject is loaded but not instantiated.
                    if (resourceLoader.asset != null && resourceLoader.asset is GameObject)
                    {
                        Instantiate (resourceLoader.asset);
                    }
                }
            }

            var loadingOperation = Application.LoadLevelAdditiveAsync (1);

            yield return loadingOperation;

            yield return this.FadeOut ();
        }

        private IEnumerator FadeOut ()
        {
            var splashPlus = new GameObjectPlus (Splash);
            splashPlus.SetOpacity (1f);

            var t = 0f;

            // For example, a frame with t = 0.11 gives opacity 1 - 0.11 / 0.33, about 0.67; the
            // loop can end before the opacity reaches 0, and both objects are destroyed right
            // after.
            while (t < StartView.FadeDuration)
            {
                var opacity = 1f - (t / StartView.FadeDuration);

                splashPlus.SetOpacity (opacity);

                yield return null;

                t += Time.deltaTime;
            }

            Destroy (this.gameObject);
            Destroy (this.Splash);
        }
    }
}
