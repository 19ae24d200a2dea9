/*
 * Collects touch and mouse input for the one allowed instance. Forwarder events fill three contact
 * lists in world coordinates, and queued ActionType entries reach callers through TestForInput.
 * Update clears the first- and last-contact lists, zeroes each per-frame drag and tracks time
 * since the last input, then pumps the forwarder. ForceClearActiveTouches drops all touches and
 * makes the handlers ignore events until a fresh touch begins.
 */
namespace Bellalin.Unity.Assets.Input
{
    using System;
    using System.Collections.Generic;
    using Bellalin.Common.Models.Input;
    using Bellalin.Unity.Assets.Layout;
    using UnityEngine;

    /// <summary>
    /// The single touch and mouse input source. Equality is decided by ControllerId.TouchOrMouse only.
    /// </summary>
    public class TouchController : IEquatable<IController>, IController
    {
        public static TouchController Instance { get; private set; }

        /// <summary>
        /// All three lists hold world-space points from NormalizeTouchPoint. First and last
        /// contacts are emptied at each Update; current contacts persist from begin to end and are
        /// matched by touch id.
        /// </summary>
        public List<Vector2> PointsOfFirstContact;
        public List<TouchPositionAndDiff> PointsOfCurrentContact;
        public List<Vector2> PointsOfLastContact;

        private List<InputEventArgs> actions;

        /// <summary>
        /// clearActions marks the queue as already returned, so the next AddInput or TestForInput
        /// empties it first; inputChanged tells Update to zero TimeSinceLastInput.
        /// </summary>
        private bool clearActions;
        private bool inputChanged;

        /// <summary>
        /// ignoreNextTouchBegin drops exactly one begin event; ignoreUntilTouchBegin blocks move
        /// and end events until a begin event is actually processed.
        /// </summary>
        private bool ignoreUntilTouchBegin;
        private bool ignoreNextTouchBegin;

        public ControllerId Id
        {
            get { return ControllerId.TouchOrMouse; }
        }

        public bool IsConnected
        {
            get { return false; }
        }

        public PlatformType PlatformInputType
        {
            get { return PlatformType.Touch; }
        }

        public bool IsHost { get; set; }
        public bool IsJoining { get; set; }

        public float TimeSinceLastInput { get; private set; }

        public IRumbler Rumbler { get; set; }

        public IControllerConnection ControllerConnection { get; set; }

        public IController LinkedController { get; private set; }

        public Vector2 AverageDiffSinceLastFrame
        {
            get
            {
                // Mean of the per-frame drags, with zero returned when there are no touches so
                // nothing divides by zero. Example: drags (2,0) and (0,4) give (1,2).
                if (PointsOfCurrentContact.Count == 0)
                    return Vector2.zero;

                var avgDiff = Vector2.zero;
                foreach (var point in PointsOfCurrentContact)
                    avgDiff += point.DiffSinceLastFrame;

                return avgDiff / PointsOfCurrentContact.Count;
            }
        }

        public TouchController(bool actuallyListenForTouchOrMouseInput, IController linkedController)
        {
            if (Instance == null)
            {
                Instance = this;

                // Cancelled touches go to the same handler as ended ones. Without the forwarder,
                // or with the flag false, the instance exists but never receives touches.
                if (TumbleTouchEventForwarder.Instance != null && actuallyListenForTouchOrMouseInput)
                {
                    TumbleTouchEventForwarder.Instance.TouchesBegan += TouchesBegan;
                    TumbleTouchEventForwarder.Instance.TouchesCancelled += TouchesEnded;
                    TumbleTouchEventForwarder.Instance.TouchesEnded += TouchesEnded;
                    TumbleTouchEventForwarder.Instance.TouchesMoved += TouchesMoved;
                }
            }
            else
            {
                throw new InvalidOperationException("Multiple touch controllers created!");
            }

            actions = new List<InputEventArgs>();
            PointsOfFirstContact = new List<Vector2>();
            PointsOfCurrentContact = new List<TouchPositionAndDiff>();
            PointsOfLastContact = new List<Vector2>();

            // Setting this to false because if it's true and the player only plugs in the controller and we register the touch up for cancel we get two cancel events which causes the head the fall twice.
            Input.simulateMouseWithTouches = false;
            Rumbler = NullRumbler.Instance;

            ignoreUntilTouchBegin = false;
            ignoreNextTouchBegin = false;

            LinkedController = linkedController;
        }

        public void AddInput(ActionType actionType)
        {
            AddInput(Instance, actionType);
        }

        public void AddInput(IController controller, ActionType actionType)
        {
            if (clearActions)
            {
                actions.Clear();
                clearActions = false;
            }

            // Uses the other controller's Equals; any controller that does not match this one gets
            // its rumbler's DisableRumbleUntilNextInput set.
            if (!controller.Equals(this) && controller.Rumbler != null)
            {
                controller.Rumbler.DisableRumbleUntilNextInput = true;
            }
            
            inputChanged = true;
            TimeSinceLastInput = 0f;
            actions.Add(new InputEventArgs(controller, 0, actionType, InputConstraint.None));
        }

        public bool Equals(IController other)
        {
            if (other == null) return false;
            return other.Id == ControllerId.TouchOrMouse;
        }

        public bool TestForControllerConnected()
        {
            return false;
        }

        public void ForceClearActiveTouches()
        {
            PointsOfFirstContact.Clear();
            PointsOfCurrentContact.Clear();
            PointsOfLastContact.Clear();
            actions.Clear();
            // The next begin event is then swallowed and clears only ignoreNextTouchBegin, so
            // moves and ends stay ignored until a second begin event arrives.
            ignoreUntilTouchBegin = true;
            ignoreNextTouchBegin = true;
        }

        public void Update(float elapsedTime)
        {
            PointsOfFirstContact.Clear();
            PointsOfLastContact.Clear();
            // Per-frame drag is reset to zero while position, accumulated drag and id are kept;
            // TouchesMoved fills it in again.
            for (int i = 0; i < PointsOfCurrentContact.Count; i++)
                PointsOfCurrentContact[i] = new TouchPositionAndDiff(PointsOfCurrentContact[i].Position, Vector2.zero, PointsOfCurrentContact[i].DiffSinceFirstTouch, PointsOfCurrentContact[i].Id);

            if (inputChanged)
            {
                TimeSinceLastInput = 0f;
                inputChanged = false;
            }
            else
            {
                TimeSinceLastInput += elapsedTime;
            }

            if (TumbleTouchEventForwarder.Instance != null)
                TumbleTouchEventForwarder.Instance.Update();
        }

        public System.Collections.Generic.List<InputEventArgs> TestForInput()
        {
            // Whichever comes first, the next AddInput or this check, drops actions already
            // returned, so each action is handed out once. The list returned is the internal one,
            // reused on every call.
            if (clearActions)
            {
                actions.Clear();
            }

            // AddInput still sees clearActions true here and clears once more before queueing
            // CloseMenu.
            if (PlatformServicesView.Instance.GameServiceSettings.IsTabletOrPhoneWithBuiltInBackButton && Input.GetKeyDown(KeyCode.Escape))
            {
                this.AddInput(this, ActionType.CloseMenu);
            }

            clearActions = true;

            return actions;
        }

        private void TouchesBegan(object sender, TumbleTouchEventArgs e)
        {
            if (ignoreNextTouchBegin)
            {
                ignoreNextTouchBegin = false;
                return;
            }

            ignoreUntilTouchBegin = false;

            for (int i = 0; i < e.NumberOfTouches; i++)
            {
                var touchPoint = NormalizeTouchPoint(e.TouchPositions[i]);
                // Begins are deduplicated by world position, not id, so two touches landing on the
                // same point before the next Update give one entry.
                if (!PointsOfFirstContact.Contains(touchPoint))
                {
                    PointsOfFirstContact.Add(touchPoint);
                    PointsOfCurrentContact.Add(new TouchPositionAndDiff(touchPoint, Vector2.zero, Vector2.zero, e.TouchIds[i]));
                }
            }
        }

        private void TouchesMoved(object sender, TumbleTouchEventArgs e)
        {
            if (ignoreUntilTouchBegin)
            {
                return;
            }

            for (int i = 0; i < e.NumberOfTouches; i++)
            {
                var touchPoint = NormalizeTouchPoint(e.TouchPositions[i]);
                bool updated = false;

                for (int j = 0; j < PointsOfCurrentContact.Count; j++)
                {
                    if (PointsOfCurrentContact[j].Id == e.TouchIds[i])
                    {
                        updated = true;
                        var diff = touchPoint - PointsOfCurrentContact[j].Position;
                        PointsOfCurrentContact[j] = new TouchPositionAndDiff(touchPoint, diff, PointsOfCurrentContact[j].DiffSinceFirstTouch + diff, e.TouchIds[i]);
                        break;
                    }
                }
                // A moving id not yet tracked, such as a touch that began while begins were
                // ignored, is added with zero drag.
                if (!updated)
                {
                    PointsOfCurrentContact.Add(new TouchPositionAndDiff(touchPoint, Vector2.zero, Vector2.zero, e.TouchIds[i]));
                }
            }
        }

        private void TouchesEnded(object sender, TumbleTouchEventArgs e)
        {

            if (ignoreUntilTouchBegin)
            {
                return;
            }

            for (int i = 0; i < e.NumberOfTouches; i++)
            {
                var touchPoint = NormalizeTouchPoint(e.TouchPositions[i]);
                // Ends are deduplicated by position as well; the matching current contact is
                // removed by id.
                if (!PointsOfLastContact.Contains(touchPoint))
                {
                    PointsOfLastContact.Add(touchPoint);
                    for (int j = 0; j < PointsOfCurrentContact.Count; j++)
                    {
                        if (PointsOfCurrentContact[j].Id == e.TouchIds[i])
                        {
                            PointsOfCurrentContact.RemoveAt(j);
                            break;
                        }
                    }                    
                }
            }
        }

        private Vector2 NormalizeTouchPoint(Common.Models.Utilities.Vector2 touchPoint)
        {
            // Goes through LayoutManager's active camera, so LayoutManager.Instance and its camera
            // must exist before any touch arrives.
            return (Vector2)LayoutManager.Instance.ScreenToWorldPoint(touchPoint.X, touchPoint.Y);
        }
    }
}
