/*
 * Shows a voice indicator for a player host. When the profile's voice state changes, the current
 * bubble fades out and a muted or talking prefab is created as a child and faded in. Update drives
 * this every frame once a data context exists, and the last seen state is cached so prefabs are
 * created only on a change. While the state stays the same, the bubble's x position follows
 * HelpXOffset scaled by Constants.GameToScreenRatio. Fades are coroutines stepping opacity by 0.1
 * per frame, and the fade-out destroys its object at the end.
 */
using System.Collections;
using TMPro;
using UnityEngine;

using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Simulations;
using Bellalin.Unity.Assets.Resources;

namespace Bellalin.Unity.Assets.Simulations
{
    public class VoiceStateView : ViewBase<IPlayerHost>
    {
        public Vector3 Offset;
        public GameObject MutedPrefab;
        public GameObject TalkingPrefab;
        public float Scale = 1f;

        private GameObjectPlus activeSpeechBubble;
        /// <summary>
        /// Null both before the first read and when the profile has no voice state, so a null state
        /// still compares as unchanged.
        /// </summary>
        private VoiceState? voiceState;
        private float xOffset;

        public void Update()
        {
            if (DataContext == null)
                return;

            UpdateSpeechBubble();
        }

        protected override void OnInitialize()
        {
        }

        private void UpdateSpeechBubble()
        {
            bool stateChanged = false;
            GameObject prefab = null;
            VoiceState? state;

            // Without a player or profile the bubble is left untouched.
            if (DataContext.Player == null || DataContext.Player.Profile == null)
                return;

            state = DataContext.Player.Profile.VoiceState;

            if (voiceState != state)
            {
                voiceState = state;
                stateChanged = true;
                if(voiceState != null)
                {
                    switch(voiceState)
                    {
                        // Any state other than Muted or Talking leaves prefab null, so the change
                        // only removes the current bubble.
                        case VoiceState.Muted:
                            prefab = MutedPrefab;
                            break;
                        case VoiceState.Talking:
                            prefab = TalkingPrefab;
                            break;
                    }
                }
            }
            else if (activeSpeechBubble.GameObject != null && xOffset != DataContext.HelpXOffset)
            {
                // Repositions only x; y and z stay as set by CreateSpeechPrefab from Offset.
                xOffset = DataContext.HelpXOffset;
                Vector3 position = activeSpeechBubble.GameObject.transform.localPosition;
                position.x = Offset.x + xOffset * Constants.GameToScreenRatio;
                activeSpeechBubble.GameObject.transform.localPosition = position;
            }

            if (stateChanged)
            {
                if (activeSpeechBubble.GameObject != null)
                {
                    // The fading bubble is handed to its coroutine, so the field can be replaced
                    // below while the old one finishes fading and is destroyed.
                    StartCoroutine(FadeOut(activeSpeechBubble));
                }

                if (null != prefab)
                {
                    activeSpeechBubble = new GameObjectPlus(CreateSpeechPrefab(prefab));
                    StartCoroutine(FadeIn(activeSpeechBubble));
                }
                else
                {
                    activeSpeechBubble.Nullify();
                }
            }
        }

        private GameObject CreateSpeechPrefab(GameObject prefab)
        {
            GameObject instance = Instantiate(prefab, Vector3.zero, Quaternion.identity);
            // Both messages use DontRequireReceiver, so prefabs without these handlers are still
            // accepted.
            instance.SendMessage("SetPlatform", DataContext.Player.LocalController.PlatformInputType, SendMessageOptions.DontRequireReceiver);
            instance.SendMessage("Initialize", DataContext, SendMessageOptions.DontRequireReceiver);
            var position = Offset;
            // Records the offset used here so the per-frame check only moves the bubble when
            // HelpXOffset later differs.
            xOffset = DataContext.HelpXOffset;
            position.x += xOffset * Constants.GameToScreenRatio;
            // Parents without keeping world position, so the local position and scale set next are
            // relative to this view.
            instance.transform.SetParent(gameObject.transform, false);
            instance.transform.localPosition = position;
            instance.transform.localScale = new Vector3(Scale, Scale, Scale);
            return instance;
        }

        private IEnumerator FadeOut(GameObjectPlus gameObjectPlus)
        {
            float opacity = 1;
            while (opacity >= 0f)
            {
                gameObjectPlus.SetOpacity(opacity);
                yield return null;
                // Reaches below zero after roughly ten frames, then destroys the bubble.
                opacity -= 0.1f;
            }
            Destroy(gameObjectPlus.GameObject);
        }

        private IEnumerator FadeIn(GameObjectPlus gameObjectPlus)
        {
            float opacity = 0;
            while (opacity < 1f)
            {
                gameObjectPlus.SetOpacity(opacity);
                yield return null;
                opacity += 0.1f;
            }
            // Ends at exactly 1 in case the 0.1 steps stop just short.
            gameObjectPlus.SetOpacity(1f);
        }
    }
}
