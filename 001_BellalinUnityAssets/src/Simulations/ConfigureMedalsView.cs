/*
 * Shows a player's medals as one sprite per medal stacked downward, plus a single text label that
 * lists each medal title with its bonus XP. AnimateIn builds these objects and starts a coroutine.
 * After a one-second pause, the coroutine drains each medal's XP in small steps and hands each
 * step to the challenge progress animation. It also rewrites the label so that a medal's XP line
 * disappears once it reaches zero. Medals drain one after another, with a short pause between
 * them.
 */
namespace Bellalin.Unity.Assets.Simulations
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using Common.Models.Lobby;
    using Common.Models.Medals;
    using Common.Models.Players;
    using Common.Models.Resources;
    using DG.Tweening;
    using Resources;
    using TMPro;
    using UI.ModernUI;
    using UnityEngine;

    public class ConfigureMedalsView : ViewBase<SimulationToConfigure>
    {
        public GameObject SpritePrefab;
        public GameObject LabelPrefab;

        public void AnimateIn()
        {
            // Nothing is created when there is no data or no medals, so the coroutine never
            // starts.
            if (this.DataContext == null || this.DataContext.Medals.Length == 0)
            {
                return;
            }

            // Each sprite sits 1.0 below the previous one (0.9 plus 0.1), starting at y 2.2, so
            // the third medal lands at y 0.2.
            Vector3 spritePadding = new Vector3(0f, 0.9f, 0f);
            Vector3 spriteTitlePadding = new Vector3(0f, 0.1f, 0f);
            Vector3 spritePosition = new Vector3(-1.43f, 2.2f, -4f);
            IMedal[] medals = this.DataContext.Medals;
            TextMeshPro[] titleLabels = new TextMeshPro[medals.Length];

            var sb = new StringBuilder();
            var titles = new string[medals.Length];
            for (int i = 0; i < medals.Length; ++i)
            {
                var medal = medals[i];
                int medalXp = medal.GetXpFor(this.DataContext.Player, this.DataContext.MedalMultiplier);
                var medalTitle = Strings.Localize(medal.Name, medal.GetArgsFor(this.DataContext.Player, this.DataContext.NumberOfPlayers));
                var medalXpText = Strings.Localize(StringId.BonusXp, medalXp);

                titles[i] = medalTitle;
                // Each medal takes three lines: its title, then either the XP text or a blank for
                // non-human players, then a blank. AnimateBonusToZero rebuilds the same layout.
                sb.AppendLine(medalTitle);
                if (this.DataContext.Player.IsHuman)
                {
                    sb.AppendLine(medalXpText);
                }
                else
                {
                    sb.AppendLine();
                }
                sb.AppendLine();

                GameObject item = Object.Instantiate<GameObject>(this.SpritePrefab);
                var q = item.GetComponent<SpriteRenderer>();
                // The sprite index is the medal id's offset from Medal_Winner, so MedalSprites
                // must follow medal id order starting at that id.
                int index = medals[i].Id - Common.Models.Challenges.ChallengeAndMedalId.Medal_Winner;
                q.sprite = Atlases.Instance.MedalSprites[index];
                item.transform.SetParent(this.transform, false);
                item.transform.localScale = Vector3.one;
                item.transform.localPosition = spritePosition;
                item.SetActive(true);

                spritePosition = spritePosition - spritePadding - spriteTitlePadding;
            }

            GameObject labelsObj = Object.Instantiate<GameObject>(this.LabelPrefab);
            labelsObj.transform.SetParent(this.transform, false);
            labelsObj.transform.localScale = Vector3.one;
            labelsObj.transform.localPosition = new Vector3(-1f, 2.48f, -4f);
            var textMesh = labelsObj.GetComponent<TextMeshPro>();
            textMesh.text = sb.ToString();

            base.StartCoroutine(this.AnimateBonusToZero(medals, titles, textMesh));
        }

        public void OnDisable()
        {
            // Stops DOTween tweens that target this transform when the view is disabled.
            this.transform.DOKill();
        }

        protected override void OnInitialize()
        {
        }

        private IEnumerator AnimateBonusToZero(IMedal[] medals, string[] titles, TextMeshPro label)
        {
            yield return new WaitForSeconds(1f);

            StringBuilder labelBuilder = new StringBuilder();

            // XP is recomputed here and then counted down in place, so each label redraw reads
            // every medal's remaining amount.
            int[] medalsXp = new int[medals.Length];
            for (int i = 0; i < medals.Length; ++i)
            {
                medalsXp[i] = medals[i].GetXpFor(this.DataContext.Player, this.DataContext.MedalMultiplier);
            }
            for (int i = 0; i < medals.Length; ++i)
            {
                var medal = medals[i];
                int xp = medalsXp[i];
                float timeStep = 0.04f;
                // Since 1 / 0.04 is 25, a medal drains in about 25 steps, or one second; for
                // example, 100 XP drops by 4 per step. The step size is fixed from the starting
                // XP.
                float xpToRemove = xp / (1.0f / timeStep);

                // Truncating to int lowers xp by at least one per pass, so the loop always ends.
                // With 10 XP the 0.4 step becomes 1 per pass, which takes 10 steps.
                while (xp > 0)
                {
                    // What is passed on is exactly what xp goes down by, so the total passed on
                    // matches the medal's XP.
                    int newXp = (int)Mathf.Max(0f, xp - xpToRemove);
                    int xpRemoved = xp - newXp;
                    xp = newXp;
                    this.DataContext.ChallengeMaker.Progress.AnimateExperience(xpRemoved);

                    medalsXp[i] = xp;

                    labelBuilder.Length = 0;
                    for (int j = 0; j < medals.Length; ++j)
                    {
                        labelBuilder.AppendLine(titles[j]);
                        // A drained medal keeps its title but shows a blank line, which preserves
                        // the three-line layout.
                        if (this.DataContext.Player.IsHuman && medalsXp[j] > 0)
                        {
                            labelBuilder.AppendLine(Strings.Localize(StringId.BonusXp, medalsXp[j]));
                        }
                        else
                        {
                            labelBuilder.AppendLine();
                        }
                        labelBuilder.AppendLine();
                    }

                    label.text = labelBuilder.ToString();
                    yield return new WaitForSeconds(timeStep);
                }

                // Pauses 0.2 s before the next medal starts draining.
                yield return new WaitForSeconds(0.2f);
            }
        }
    }
}
