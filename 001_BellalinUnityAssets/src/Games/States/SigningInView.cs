/*
 * Shows a signing-in screen while the SigningIn state waits for its callback. Initialization fills
 * the localized status text, hides the block sprite, and starts two coroutines that each wait half
 * a second: one hops and turns a random block face, the other types the status text out character
 * by character. Both loops poll GotSigninCallback on each pass; once it is set, the text is shown
 * in full and stops, and the sprite switches to a slower, taller hop.
 */
using Bellalin.Unity.Assets.Resources;
using UnityEngine;
using StringId = Bellalin.Common.Models.Resources.StringId;
using Bellalin.Common.Models.Games.States;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Sounds;
using Bellalin.Unity.Assets.UI.ModernUI;
using System.Collections;
using Bellalin.Common.Models.Sounds;
using TMPro;

namespace Bellalin.Unity.Assets.Games.States
{
    public class SigningInView : ViewBase<SigningIn>
    {
        private TextMeshPro statusText;
        private SpriteRenderer sprite;
        public SigningInView() : base()
        {
        }

        protected override void OnInitialize()
        {
            statusText = transform.FindChild("Status").gameObject.GetComponent<TextMeshPro>();
            // Runs before the coroutines read the text, so the character count they use matches
            // the localized status.
            this.UpdateStatus();

            sprite = this.transform.FindChild("Sprite").GetComponent<SpriteRenderer>();
            this.sprite.gameObject.SetActive(false);

            base.StartCoroutine(this.AnimateSprite());
            base.StartCoroutine(this.AnimateText());
        }

        private IEnumerator AnimateSprite()
        {
            this.sprite.sprite = Atlases.Instance.GetRandomBlockFace();
            yield return new WaitForSeconds(0.5f);
            this.sprite.gameObject.SetActive(true);
            // The first pass without the callback fades the sprite in instead of turning it; later
            // passes turn it.
            bool isFirstRun = true;
            Color color = this.sprite.color;
            color.a = 0.0f;
            this.sprite.color = color;
            while (sprite.gameObject.activeSelf)
            {
                Vector3 startRotation = this.sprite.transform.localEulerAngles;
                Vector3 rotation = startRotation;
                Vector3 startPosition = this.sprite.transform.localPosition;
                Vector3 position = startPosition;
                if (this.DataContext.GotSigninCallback)
                {
                    // t advances at twice the frame time, so each hop lasts about half a second;
                    // the sine peaks at t = 0.5, lifting the sprite 0.5 units.
                    for (float t = 0; t < 1.0f; t += Time.deltaTime * 2.0f)
                    {
                        position.y = startPosition.y + Mathf.Sin(t * Mathf.PI) * 0.5f;
                        this.sprite.transform.localPosition = position;
                        yield return null;
                    }
                }
                else
                {
                    for (float t = 0; t < 1.0f; t += Time.deltaTime * 2.0f)
                    {
                        if (isFirstRun)
                        {
                            color.a = t;
                            this.sprite.color = color;
                        }
                        else
                        {
                            // Each later pass turns the sprite 90 degrees clockwise about z while
                            // it hops 0.2 units.
                            float theta = Mathf.Lerp(0.0f, 90.0f, t);
                            rotation.z = startRotation.z - theta;
                            this.sprite.transform.localEulerAngles = rotation;
                        }
                        position.y = startPosition.y + Mathf.Sin(t * Mathf.PI) * 0.2f;
                        this.sprite.transform.localPosition = position;
                        yield return null;
                    }
                    if (!isFirstRun)
                    {
                        // The loop ends with t just short of 1, so the turn is snapped to exactly
                        // -90 degrees from where the pass began.
                        this.sprite.transform.localEulerAngles = startRotation + new Vector3(0.0f, 0.0f, -90.0f);
                    }
                    isFirstRun = false;
                }
                this.sprite.transform.localPosition = startPosition;
                // Pauses 1 second between hops after the callback, and 0.25 seconds between turns
                // before it.
                float timeToWait = this.DataContext.GotSigninCallback ? 1.0f : 0.25f;
                yield return new WaitForSeconds(timeToWait);
            }
        }

        private IEnumerator AnimateText()
        {
            this.statusText.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            this.statusText.gameObject.SetActive(true);
            // Starting with every character hidden, each 0.1 s step reveals one more; for ten
            // characters the text shows 0 to 10 characters, holds the full text 0.5 s, then wraps
            // back to none.
            int maxCharacters = this.statusText.textInfo.characterCount;
            int charactersToHide = maxCharacters;
            this.statusText.maxVisibleCharacters = maxCharacters - charactersToHide;
            while (this.statusText.gameObject.activeSelf)
            {
                if (this.DataContext.GotSigninCallback)
                {
                    // Once the callback has arrived, the whole text is shown and the loop ends.
                    this.statusText.maxVisibleCharacters = this.statusText.textInfo.characterCount;
                    break;
                }
                charactersToHide--;
                if (charactersToHide < 0)
                {
                    charactersToHide = maxCharacters;
                }
                this.statusText.maxVisibleCharacters = maxCharacters - charactersToHide;
                float timeToWait = (charactersToHide == 0) ? 0.5f : 0.1f;
                yield return new WaitForSeconds(timeToWait);
            }
        }

        private void UpdateStatus()
        {
            string text = Strings.Localize(StringId.SigningIn);
            this.statusText.text = text;
            // ForceMeshUpdate refreshes textInfo so characterCount matches the new text before it
            // is used.
            this.statusText.ForceMeshUpdate();
            this.statusText.maxVisibleCharacters = this.statusText.textInfo.characterCount;
        }
    }
}
