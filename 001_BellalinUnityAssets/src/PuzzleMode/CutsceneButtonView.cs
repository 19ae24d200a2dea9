/*
 * Caches a child text label and a child icon sprite in Start, and defines a coroutine that
 * alternates between them. The coroutine hides both, waits two seconds, and fades the icon in over
 * about one second. It then loops forever: it pauses one second, fades the visible child out,
 * swaps which child is active, and fades the other in, each fade taking about half a second. Start
 * has to run before the coroutine, because the coroutine uses both cached references.
 */
using System.Collections;
using System.Collections.Generic;
using Bellalin.Common.Models;
using UnityEngine;
using TMPro;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    public class CutsceneButtonView : MonoBehaviour
    {
        private TextMeshPro label;
        private SpriteRenderer sprite;
        private float timer;

        public void Start()
        {
            // The children must be named exactly "Label" and "Icon", since ToggleIcons
            // dereferences both references.
            label = transform.FindChild("Label").GetComponent<TextMeshPro>();
            sprite = transform.FindChild("Icon").GetComponent<SpriteRenderer>();
        }

        public void OnEnable()
        {
        }

        IEnumerator ToggleIcons()
        {
            label.gameObject.SetActive(false);
            sprite.gameObject.SetActive(false);

            // Records which child is currently visible; it flips after every fade-out and selects
            // which colour is faded.
            bool showingIcon = true;

            yield return new WaitForSeconds(2f);

            label.gameObject.SetActive(false);
            sprite.gameObject.SetActive(true);

            Color spriteColor = sprite.color;
            spriteColor.a = 0;
            sprite.color = spriteColor;

            // Alpha rises by each frame's elapsed time, so the fade lasts about one second at any
            // frame rate; the assignment after the loop pins it to exactly 1.
            for (float t = 0; t < 1f; t += Time.deltaTime)
            {
                spriteColor.a = t;
                sprite.color = spriteColor;
                yield return null;
            }

            spriteColor.a = 1;
            sprite.color = spriteColor;

            while (true)
            {
                yield return new WaitForSeconds(showingIcon ? 1 : 1);

                Color c = showingIcon ? sprite.color : label.color;

                // Doubling deltaTime makes the fade take about half a second; the loop can exit
                // with alpha slightly above 0, but that child is deactivated straight afterwards.
                for (float t = 0; t < 1f; t += Time.deltaTime * 2)
                {
                    c.a = Mathf.Lerp(1f, 0f, t);
                    if (showingIcon)
                    {
                        sprite.color = c;
                    }
                    else
                    {
                        label.color = c;
                    }

                    yield return null;
                }

                // The swap leaves exactly one child active before the fade-in starts from alpha 0.
                showingIcon = !showingIcon;
                sprite.gameObject.SetActive(showingIcon);
                label.gameObject.SetActive(!showingIcon);

                c = showingIcon ? sprite.color : label.color;

                for (float t = 0; t < 1f; t += Time.deltaTime * 2)
                {
                    c.a = Mathf.Lerp(0f, 1f, t);

                    if (showingIcon)
                    {
                        sprite.color = c;
                    }
                    else
                    {
                        label.color = c;
                    }

                    yield return null;
                }
            }
        }
    }
}
