/*
 * Shows a player's handicap as a row of weight objects that appear or are removed to match the
 * profile's handicap, but only in games that are neither single player nor story mode.
 * OnInitialize caches the child weights under the "Weights" container, stores their resting local
 * positions and hides them. Update then polls the handicap and the slot each frame. A rise of
 * exactly one adds the new weight and zero removes them all. Any other change runs a coroutine
 * that clears the row and adds it back, while a slot change shifts the container sideways.
 */
namespace Bellalin.Unity.Assets.Simulations
{
    using System.Collections;
    using System.Collections.Generic;
    using Common.Models.Lobby;
    using UnityEngine;

    public class ConfigureHandicapView : ViewBase<SimulationToConfigure>
    {
        public GameObject HandicapPrefab;

        /// <summary>
        /// Last handicap shown. It starts at 0, so a profile handicap of 1 on the first poll adds
        /// one weight, while 3 takes the coroutine path.
        /// </summary>
        private int currentHandicap;
        private int slot;
        private Transform weightsContainer;

        /// <summary>
        /// Filled in child order by OnInitialize, and index i pairs with weightPositions[i]. The
        /// handicap must not exceed this count, since AddWeight indexes weights by position.
        /// </summary>
        private List<HandicapWeightView> weights = new List<HandicapWeightView>();
        private List<Vector3> weightPositions = new List<Vector3>();

        public void Update()
        {            
            if (!this.DataContext.IsSinglePlayer && !this.DataContext.IsStoryMode)
            {
                int handicap = this.DataContext.Player.Profile.Handicap;
                if (this.currentHandicap != handicap)
                {
                    int oldHandicap = this.currentHandicap;
                    this.currentHandicap = handicap;
                    if (handicap == 0)
                    {
                        this.RemoveWeights();
                    }
                    else
                    {
                        // Example: going from 2 to 3 adds only the third weight, while 4 to 2 or 1
                        // to 3 rebuild the whole row through MoveToNewSlot.
                        if (oldHandicap == (handicap - 1))
                        {
                            this.AddWeight(handicap);
                        }
                        else
                        {
                            base.StartCoroutine(this.MoveToNewSlot());
                        }
                    }
                }

                if (this.slot != this.DataContext.Slot)
                {
                    this.slot = this.DataContext.Slot;
                    this.SetContainerPosition();
                }
            }
        }

        public override void SoftDestroyChildren()
        {
            base.SoftDestroyChildren();

            this.weights.Clear();
            this.weightPositions.Clear();
        }

        protected override void OnInitialize()
        {
            this.currentHandicap = 0;
            this.slot = this.DataContext.Slot;

            this.weightsContainer = this.transform.FindChild("Weights");
            this.SetContainerPosition();
            // weights[i] is read right after Add, so the list must be empty when this loop starts;
            // SoftDestroyChildren clears it.
            for (int i = 0; i < this.weightsContainer.transform.childCount; ++i)
            {
                Transform child = this.weightsContainer.transform.GetChild(i);
                this.weights.Add(child.GetComponent<HandicapWeightView>());
                this.weights[i].Initialize(this.DataContext);
                this.weights[i].gameObject.SetActive(false);

                this.weightPositions.Add(child.localPosition);
            }            
        }

        private IEnumerator MoveToNewSlot()
        {
            this.RemoveWeights();
            yield return new WaitForSeconds(0.1f);

            this.SetContainerPosition();

            // Each pass activates weights up to current+1 and then waits 0.05 s. For a handicap of
            // 3, the weights drop in one at a time, 0.05 s apart, after the 0.1 s pause that
            // follows the clear.
            for (int current = 0; current < this.currentHandicap; ++current)
            {
                this.AddWeight(current + 1);
                yield return new WaitForSeconds(0.05f);
            }
        }

        private void AddWeight(int number)
        {
            for (int i = 0; i < number; ++i)
            {
                // Weights that are already active are skipped, so calling this with the full count
                // drops only the inactive ones into place.
                if (!this.weights[i].gameObject.activeSelf)
                {
                    this.weights[i].gameObject.SetActive(true);
                    this.weights[i].transform.localPosition = this.weightPositions[i];
                    this.weights[i].FallTo(this.weightPositions[i]);
                }
            }
        }

        private void RemoveWeights()
        {
            for (int i = 0; i < this.weights.Count; ++i)
            {
                this.weights[i].RemoveWeight(i);
            }
        }

        private void SetContainerPosition()
        {
            // Slots 0 to 3 map to fixed x offsets (slot 1 gives 0.3). Any other slot gives 0, and
            // the container keeps its y and z.
            float positionX = 0f;
            switch (this.DataContext.Slot)
            {
                case 0: positionX = 0.5f; break;
                case 1: positionX = 0.3f; break;
                case 2: positionX = 0f; break;
                case 3: positionX = -0.1f; break;
            }

            Vector3 pos = this.weightsContainer.transform.localPosition;
            pos.x = positionX;
            this.weightsContainer.transform.localPosition = pos;
        }
    }
}
