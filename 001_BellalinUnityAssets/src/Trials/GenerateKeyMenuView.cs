/*
 * Shows a menu that fetches a key for the player from a web endpoint and lets them copy it.
 * OnInitialize fills the localized labels, moves the menu to the front and registers its close and
 * copy buttons, which SoftDestroy unregisters. The Start coroutine shows a waiting message and
 * pauses briefly. It then posts a request with a header built from the player id, and fades in
 * either the returned key or a failure message. Update watches the state's FireConfetti flag and
 * copies the key to the clipboard only once a download has succeeded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using TMPro;
using DG.Tweening;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Games.States;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.Games;

using MiniJSON;

namespace Bellalin.Unity.Assets.Trials
{
    public class GenerateKeyMenuView : ViewBase<Bellalin.Common.Models.Games.States.GenerateKeyMenu>
    {
        public TMP_Text TitleText;
        public TMP_Text DescriptionText;
        public TMP_Text KeyText;
        public TMP_Text CopyButtonText;
        public TMP_Text CloseButtonText;

        /// <summary>
        /// Address the key is requested from; it points at this machine.
        /// </summary>
        public string KeyServerUrl = "http://127.0.0.1/get_key.php";

        /// <summary>
        /// True if the key downloaded successfully. This is a measure of whether or not the copy buffer should contain a key.
        /// </summary>
        private bool downloadedKeySuccessfully = false;

        public override void SoftDestroyChildren()
        {
            base.SoftDestroyChildren();
            transform.DOKill();
        }
        
        public void Update()
        {
            // FireConfetti acts as a one-shot signal: it is cleared at once, so each time it is
            // raised the key is copied at most once.
            if (DataContext.FireConfetti)
            {
                DataContext.FireConfetti = false;

                // After a failed download KeyText holds the failure message, so copying is skipped
                // and the button label stays unchanged.
                if (downloadedKeySuccessfully)
                {
                    // copy to clipboard
                    GUIUtility.systemCopyBuffer = KeyText.text;

                    CopyButtonText.text = Strings.Localize(StringId.SteamKeyCopiedToClipboard);

                    if (PlatformServicesView.Instance.EventTracker != null)
                    {
                        PlatformServicesView.Instance.EventTracker.FriendsKeyCopied();
                    }
                }
            }
        }

        protected override void OnInitialize()
        {
            TitleText.text = Strings.Localize(StringId.GiveSteamKeyTitle);
            DescriptionText.text = Strings.Localize(StringId.GiveSteamKeyDescription);
            CopyButtonText.text = Strings.Localize(StringId.CopySteamKeyToClipboard, DataContext.PlatformType, DataContext.PlatformServiceType);
            CloseButtonText.text = Strings.Localize(StringId.GiveSteamKeyCancel, DataContext.PlatformType, DataContext.PlatformServiceType);

            // Moving the menu to the last sibling makes it render above the other children of its
            // parent.
            gameObject.GetComponent<RectTransform>().SetAsLastSibling();

            // The arrays pair by index: the close button's parent maps to CloseMenu and the copy
            // button's parent to SelectOption. SoftDestroy must pass the same objects to
            // unregister them.
            ChallengesView.RegisterButtons(
                new GameObject[] { CloseButtonText.transform.parent.gameObject, CopyButtonText.transform.parent.gameObject },
                new ActionType[] { ActionType.CloseMenu, ActionType.SelectOption });

            if (PlatformServicesView.Instance.EventTracker != null)
            {
                PlatformServicesView.Instance.EventTracker.FriendsKeyGenerated();
            }
        }

        public override void SoftDestroy()
        {
            base.SoftDestroy();
            ChallengesView.UnregisterButtons(new GameObject[] { CloseButtonText.transform.parent.gameObject, CopyButtonText.transform.parent.gameObject });
        }

        public IEnumerator Start()
        {
            KeyText.text = Strings.Localize(StringId.WaitingForData);

            // give a moment for scaling
            yield return new WaitForSeconds(0.2f);

            // A completed state skips the request entirely, leaving the waiting message shown and
            // copying disabled.
            if (!((GameStateBase)DataContext).IsComplete)
            {
                Dictionary<string, string> headers = new Dictionary<string, string>();

                // The header value is the Base64 of the UTF-8 text made of the player id, a pipe,
                // then a fixed string.
                headers["Authorization-Token"] = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(
                    string.Format("{0}|{1}", DataContext.PlayerId, "YOUR-SECRET-KEY")));

                // Passing a body makes WWW send a POST rather than a GET.
                WWW www = new WWW(this.KeyServerUrl, System.Text.Encoding.UTF8.GetBytes(":)"), headers);

                yield return www;
                if (string.IsNullOrEmpty(www.error))
                {
                    KeyText.text = Json.Deserialize(www.text).ToString();
                    downloadedKeySuccessfully = true;
                }
                else
                {
                    KeyText.text = Strings.Localize(StringId.GiveSteamKeyFailed);
                }

                KeyText.gameObject.SetActive(true);
                KeyText.alpha = 0.0f;
                float timer = 0.0f;
                // Alpha rises five units per second, so the fade lasts about 0.2 s, roughly 12
                // frames at 60 fps. The final assignment is needed because the loop exits before
                // alpha reaches 1.
                while (timer < 1.0f)
                {
                    KeyText.alpha = timer;
                    yield return null;
                    timer += Time.deltaTime * 5.0f;
                }

                KeyText.alpha = 1.0f;
            }
        }
    }
}
