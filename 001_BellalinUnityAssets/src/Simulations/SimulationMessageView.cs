/*
 * Keeps one view object alive for each message in the simulation's message queue. Each frame it
 * destroys the objects of messages reporting IsFinished. It then instantiates a prefab for each
 * non-null queued message that has no object yet, choosing by message type, and initializes the
 * matching view component with the message. The messages dictionary is both the record of live
 * views and the guard against spawning twice.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Simulations;
using UnityEngine;

namespace Bellalin.Unity.Assets.Simulations
{
    public class SimulationMessageView : ViewBase<ISimulation>
    {
        public GameObject ChallengeCompletedPrefab;
        public GameObject SpeechBubblePrefab;
        public GameObject PersonalBestPrefab;
        public GameObject ModifierNotificationPrefab;

        private Dictionary<ISimulationMessage, GameObject> messages;
        /// <summary>
        /// A scratch list reused each frame. Finished messages are gathered here because removing
        /// keys from messages while enumerating its Keys would throw.
        /// </summary>
        private List<ISimulationMessage> finishedMessages;

        public void Update()
        {
            foreach (ISimulationMessage message in messages.Keys)
            {
                if (message.IsFinished)
                {
                    finishedMessages.Add(message);
                }
            }

            for (int i = 0; i < finishedMessages.Count; i++)
            {
                // The GameObject is destroyed before its entry is removed, since the lookup needs
                // the key.
                Destroy(messages[finishedMessages[i]]);
                messages.Remove(finishedMessages[i]);
            }
            finishedMessages.Clear();

            // Spawning is skipped entirely while there is no data context.
            for (int i = 0; DataContext != null && i < DataContext.MessageQueue.Messages.Count; i++)
            {
                ISimulationMessage message = DataContext.MessageQueue.Messages[i];
                if (message == null) { continue; }
                if (messages.ContainsKey(message)) { continue; }

                GameObject viewObject;
                if (message.Name == SimulationMessageType.ChallengeCompleted)
                {
                    viewObject = Instantiate(ChallengeCompletedPrefab);
                    viewObject.transform.SetParent(transform, false);
                    viewObject.transform.localScale = Vector3.one;
                    // The y of 1000 holds only until the new view's first unpaused Update. That
                    // Update always writes y from the message, because the cached y starts as NaN.
                    viewObject.transform.localPosition = new Vector3(0f, 1000f, 0f);
                    viewObject.GetComponent<ChallengeCompletedView>().Initialize(message);
                }
                else if (message.Name == SimulationMessageType.PersonalBest)
                {
                    viewObject = Instantiate(PersonalBestPrefab);
                    viewObject.transform.SetParent(transform, false);
                    viewObject.transform.localScale = Vector3.one;
                    viewObject.transform.localPosition = new Vector3(0f, 1000f, 0f);
                    viewObject.GetComponent<PersonalBestView>().Initialize(message);
                }
                else if (message.Name == SimulationMessageType.ModifierNotification)
                {
                    viewObject = Instantiate(ModifierNotificationPrefab);
                    viewObject.transform.SetParent(transform, false);
                    viewObject.transform.localScale = Vector3.one;
                    viewObject.transform.localPosition = new Vector3(0f, 1000f, 0f);
                    viewObject.GetComponent<ModifierNotificationView>().Initialize(message);
                }
                else
                {
                    // Any message type not matched above gets a speech bubble.
                    viewObject = Instantiate(SpeechBubblePrefab);
                    viewObject.transform.SetParent(transform, false);
                    viewObject.transform.localScale = Vector3.one;
                    viewObject.transform.localPosition = new Vector3(0f, 1000f, 0f);
                    viewObject.GetComponent<SpeechBubbleView>().Initialize(message);
                }

                // Recording the object here stops later frames from spawning a second view for the
                // same message.
                messages[message] = viewObject;
            }
        }

        protected override void OnInitialize()
        {
            // Both collections exist only after initialization, and Update dereferences them
            // without a check.
            messages = new Dictionary<ISimulationMessage, GameObject>();
            finishedMessages = new List<ISimulationMessage>();
        }
    }
}
