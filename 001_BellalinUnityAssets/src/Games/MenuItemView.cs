/*
 * Drives a touch- and mouse-operated menu option whose data context is a command, and manages a
 * set of shared global buttons found by name in the scene. Each frame, Update turns a
 * first-contact touch inside the option's touch area into MouseDown, and the release of all
 * contacts into MouseUp, which executes the command only if the press is still armed. Command
 * state is polled every frame: a change goes through UpdateOption, which toggles the collider and
 * then refreshes opacity. Press and focus changes move and scale the option through
 * UpdatePosition. The static global-button methods cache the scene objects lazily, bind, show,
 * hide or clear their click listeners, and UpdateGlobalButtons slides their container on and off
 * screen according to touch and keyboard activity.
 */
using System;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Resources;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.Games
{
    public class MenuItemView : ViewBase<ICommand>
    {
        public float DistanceBetweenMenuItems = 1f;
        /// <summary>
        /// Cached on the first UpdateGlobalButtons call from the scene object named GlobalButtons;
        /// it is moved on and off screen rather than deactivated.
        /// </summary>
        private static RectTransform globalButtonsContainer;
        private static GameObject globalBack;
        private static GameObject globalMenu;
        private static GameObject globalReset;
        private static GameObject globalHome;
        private static GameObject globalPlay;
        /// <summary>
        /// Seconds left before the global buttons container is moved off screen; it is static, so
        /// every instance shares it, and UpdateGlobalButtons refills and counts it down.
        /// </summary>
        private static float touchTimer;

        /// <summary>
        /// When set, the option takes its opacity from MouseManager while not hovered, and Update
        /// refreshes opacity every frame even without a state change.
        /// </summary>
        public bool MouseBasedOpacity;
        /// <summary>
        /// Selects how ContainsTouch places TouchBounds: centred on the transform position, or
        /// extending right and up from it.
        /// </summary>
        public bool IsCentered;
        /// <summary>
        /// When false, UpdatePosition returns at once, so focus and press cause no offset or scale
        /// change.
        /// </summary>
        public bool UpdatePositionOnTouch = true; 
        /// <summary>
        /// Touch area in world units relative to the transform position; xMin and yMin shift the
        /// area left and down, and width and height size it.
        /// </summary>
        public Rect TouchBounds = new Rect(0, 0, 2.3f, 0.3f);

        public bool ShouldMuteColor;
        /// <summary>
        /// Last state applied by UpdateOption, after muting; Update compares the polled state
        /// against it, and UpdateOpacity reads it.
        /// </summary>
        private CommandState optionsState;
        private bool hasFocus;
        private bool hasHover;
        private bool hasPress;
        /// <summary>
        /// Armed by a press and cleared when the pointer leaves; MouseUp executes the command only
        /// while it is still set.
        /// </summary>
        private bool hasPressAndHover; 
        /// <summary>
        /// Last value pushed to SetOpacity, kept so the call is made only when the new value
        /// differs by more than Constants.FloatEqualityDelta.
        /// </summary>
        private float currentOpacity = 1f;
        /// <summary>
        /// Offset currently added to localPosition; UpdatePosition subtracts it before adding the
        /// new one, so offsets never accumulate.
        /// </summary>
        private Vector3 currentOffset;
        private Vector3 currentScale = Vector3.one;
        private TextMeshPro textMesh;
        private static readonly Vector3 DefaultPressedOptionOffset = new Vector3(0.2f, -0.2f, 0.2f);
        /// <summary>
        /// Scale applied while pressed: x and y shrink to 90 percent and z is unchanged.
        /// </summary>
        private static readonly Vector3 DefaultPressedScale = new Vector3(0.9f, 0.9f, 1f);
        public Vector3 PressedOptionOffset = DefaultPressedOptionOffset;
        /// <summary>
        /// When set, the option is fully transparent except while pressed.
        /// </summary>
        public bool ColorOnlyOnPress { get; set; }
        /// <summary>
        /// Offset applied while HasFocus is true; it is added on top of PressedOptionOffset when
        /// the option is both focused and pressed.
        /// </summary>
        public Vector3 SelectedOptionOffset { get; set; }

        /// <summary>
        /// Assigning a new value re-runs UpdatePosition; assigning the same value does nothing.
        /// </summary>
        public bool HasFocus
        {
            get
            {
                return hasFocus;
            }
            set
            {
                if (hasFocus == value) return;
                hasFocus = value;
                UpdatePosition();
            }
        }

        /// <summary>
        /// A change re-applies the stored state through UpdateOption, which ends in UpdateOpacity,
        /// so hover-dependent opacity updates at once.
        /// </summary>
        public bool HasHover 
        {
            get { return hasHover; }
            set
            {
                if (hasHover == value) return;
                hasHover = value;
                UpdateOption(optionsState);
            }
        }

        /// <summary>
        /// A change refreshes both position and opacity; opacity matters here because
        /// ColorOnlyOnPress hides the option while it is not pressed.
        /// </summary>
        public bool HasPress 
        {
            get { return hasPress; }
            set
            {
                if (hasPress == value) return;
                hasPress = value;
                UpdatePosition();
                UpdateOpacity();
            }
        }

        /// <summary>
        /// Wraps the action in a SimpleCommand that reports Selected when showMenu is true and
        /// Disabled otherwise, then adds its Execute to the button's click listeners. Listeners
        /// accumulate across calls until ClearGlobalButton or ClearGlobalButtons removes them.
        /// </summary>
        private static void BindActionToMenu(GameObject menuGameObject, bool showMenu, Action clickAction)
        {
            SimpleCommand command = new SimpleCommand((StringId)29, clickAction, () => showMenu ? CommandState.Selected : CommandState.Disabled);
            Button btnMenu = menuGameObject.GetComponent<Button>();
            btnMenu.onClick.AddListener(command.Execute);
        }

        /// <summary>
        /// Adds the command's Execute to the button's click listeners without looking at its state.
        /// </summary>
        private static void BindActionToMenu(GameObject menuGameObject, bool showMenu, ICommand command)
        {
            Button btnMenu = menuGameObject.GetComponent<Button>();
            btnMenu.onClick.AddListener(command.Execute);
        }

        /// <summary>
        /// Resolves menuName to one of the cached global buttons, binds the action, then shows the
        /// button only if showMenu is true. A name other than Back, Home, Reset or Play falls to
        /// the menu button, so "Settings" binds GlobalMenu. If the resolved button was never found,
        /// the call returns without binding.
        /// </summary>
        public static void BindActionToMenu(GameObject parentGameObject, string menuName, bool showMenu, Action clickAction)
        {
            // GameObject.Find returns only active objects, so the buttons must be active when
            // first looked up; after that, the cached references survive the buttons being hidden.
            if (globalBack == null)
            {
                globalBack = GameObject.Find("GlobalBack");
                globalHome = GameObject.Find("GlobalHome");
                globalMenu = GameObject.Find("GlobalMenu");
                globalPlay = GameObject.Find("GlobalPlay");
            }

            // GlobalReset has its own lookup, so a scene without it keeps retrying only that name
            // and does not redo the other four lookups.
            if (globalReset == null)
            {
                globalReset = GameObject.Find("GlobalReset");
            }

            GameObject targetMenu;

            switch (menuName)
            {
                case "Back":
                    targetMenu = globalBack;
                    break;
                case "Home":
                    targetMenu = globalHome;
                    break;
                case "Reset":
                    targetMenu = globalReset;
                    break;
                case "Play":
                    targetMenu = globalPlay;
                    break;
                default:
                    targetMenu = globalMenu;
                    break;
            }
            if (targetMenu == null)
            {
                return;
            }
            BindActionToMenu(targetMenu, showMenu, clickAction);
            // With showMenu false, the listener is still attached but the button is hidden.
            targetMenu.SetActive(showMenu);
        }

        /// <summary>
        /// Uses the same name mapping as the action overload, but visibility follows the command's
        /// state at bind time: a Disabled command hides the button and adds no listener, and any
        /// other state shows it and adds command.Execute. The state is not polled again afterwards.
        /// </summary>
        public static void BindActionToMenu(string menuName, ControllerCommand command)
        {
            if (globalBack == null)
            {
                globalBack = GameObject.Find("GlobalBack");
                globalHome = GameObject.Find("GlobalHome");
                globalMenu = GameObject.Find("GlobalMenu");
                globalPlay = GameObject.Find("GlobalPlay");
            }

            if (globalReset == null)
            {
                globalReset = GameObject.Find("GlobalReset");
            }
            GameObject targetMenu;

            switch (menuName)
            {
                case "Back":
                    targetMenu = globalBack;
                    break;
                case "Home":
                    targetMenu = globalHome;
                    break;
                case "Reset":
                    targetMenu = globalReset;
                    break;
                case "Play":
                    targetMenu = globalPlay;
                    break;
                default:
                    targetMenu = globalMenu;
                    break;
            }
            if (targetMenu == null)
            {
                return;
            }

            if (command.GetCommandState() == CommandState.Disabled)
            {
                targetMenu.gameObject.SetActive(false);
                return;
            }

            targetMenu.gameObject.SetActive(true);
            Button menuButton = targetMenu.GetComponent<Button>();
            menuButton.onClick.AddListener(command.Execute);
        }

        /// <summary>
        /// Hides one global button and removes all its click listeners, using the same name
        /// mapping, so an unknown name clears GlobalMenu; nothing happens if that button was never
        /// found.
        /// </summary>
        public static void ClearGlobalButton(string name)
        {
            if (globalBack == null)
            {
                globalHome = GameObject.Find("GlobalHome");
                globalBack = GameObject.Find("GlobalBack");
                globalMenu = GameObject.Find("GlobalMenu");
                globalPlay = GameObject.Find("GlobalPlay");
            }

            if (globalReset == null)
            {
                globalReset = GameObject.Find("GlobalReset");
            }

            GameObject target;

            switch (name)
            {
                case "Back":
                    target = globalBack;
                    break;
                case "Home":
                    target = globalHome;
                    break;
                case "Reset":
                    target = globalReset;
                    break;
                case "Play":
                    target = globalPlay;
                    break;
                default:
                    target = globalMenu;
                    break;
            }
            if (target != null)
            {
                target.SetActive(false);
                target.GetComponent<Button>().onClick.RemoveAllListeners();
            }
        }

        /// <summary>
        /// Hides and unbinds every global button: the four looked up together are handled under the
        /// GlobalBack check, and Reset under its own check.
        /// </summary>
        public static void ClearGlobalButtons()
        {
            if (globalBack == null)
            {
                globalHome = GameObject.Find("GlobalHome");
                globalBack = GameObject.Find("GlobalBack");
                globalMenu = GameObject.Find("GlobalMenu");
                globalPlay = GameObject.Find("GlobalPlay");
            }

            if (globalReset == null)
            {
                globalReset = GameObject.Find("GlobalReset");
            }

            if (globalBack != null)
            {
                globalBack.SetActive(false);
                globalMenu.SetActive(false);
                globalHome.SetActive(false);
                globalPlay.SetActive(false);
                globalBack.GetComponent<Button>().onClick.RemoveAllListeners();
                globalMenu.GetComponent<Button>().onClick.RemoveAllListeners();
                globalHome.GetComponent<Button>().onClick.RemoveAllListeners();
                globalPlay.GetComponent<Button>().onClick.RemoveAllListeners();
            }

            if (globalReset != null)
            {
                globalReset.SetActive(false);
                globalReset.GetComponent<Button>().onClick.RemoveAllListeners();
            }
        }

        /// <summary>
        /// Unity calls this when the pointer enters the collider; both mouse handlers do nothing
        /// unless ExpoSettings allows mouse enter and exit events. Re-entering during a press
        /// re-arms hasPressAndHover, so a release over the option still executes.
        /// </summary>
        public void OnMouseEnter()
        {
            if (Bellalin.Common.Models.Settings.ExpoSettings.Instance.AllowMouseEnterAndExitEvents)
            {
                HasHover = true;
                if (HasPress)
                {
                    hasPressAndHover = true;
                }
            }



        }

        /// <summary>
        /// Leaving disarms the press, so a press dragged off the option does not execute unless the
        /// pointer comes back before release.
        /// </summary>
        public void OnMouseExit()
        {
            if (Bellalin.Common.Models.Settings.ExpoSettings.Instance.AllowMouseEnterAndExitEvents)
            {
                HasHover = false;
                hasPressAndHover = false;
            }
        }

        /// <summary>
        /// Reached from Update on a first-contact touch inside the touch area; the press starts
        /// armed for execution.
        /// </summary>
        public void MouseDown()
        {
            HasPress = true;
            hasPressAndHover = true;
        }

        /// <summary>
        /// Always ends the pressed look, whether or not the command then runs.
        /// </summary>
        public void MouseUp()
        {
            HasPress = false;

            if (hasPressAndHover) //only execute command if mouseup is on the button
            {
                hasPressAndHover = false;
                ControllerCommand controllerCommand = DataContext as ControllerCommand;
                if (controllerCommand != null)
                {
                    // Assigned right before Execute, as in Update and OnInitialize, so a
                    // ControllerCommand has the touch controller set when it runs.
                    controllerCommand.Controller = Bellalin.Unity.Assets.Input.TouchController.Instance;
                }
                DataContext.Execute();
            }

        }

        public void Update()
        {
            // Nothing is polled until a command has been bound as the data context.
            if (DataContext == null)
            {
                return;
            }

            // update press on touch
            bool containsFirstContactTouch = false;
            // A press starts only from a point in PointsOfFirstContact, so a touch that slides
            // onto the option does not press it.
            foreach (Vector2 touch in Bellalin.Unity.Assets.Input.TouchController.Instance.PointsOfFirstContact)
            {
                if (ContainsTouch(touch))
                {
                    containsFirstContactTouch = true;
                    break;
                }
            }

            // Release is detected only when no contacts remain at all, not when the finger leaves
            // the area, so a press lasts until every finger is lifted.
            bool allContactsReleased = false;
            if (!containsFirstContactTouch && hasPress)
            {
                allContactsReleased = (Bellalin.Unity.Assets.Input.TouchController.Instance.PointsOfCurrentContact.Count == 0);
            }

            if (containsFirstContactTouch && !hasPress)
            {
                MouseDown();
            }
            else if (allContactsReleased && hasPress)
            {
                MouseUp();
            }

            // update command state
            ControllerCommand controllerCommand = DataContext as ControllerCommand;
            // Refreshed every frame before GetCommandState, so the state is always evaluated with
            // the touch controller set.
            if (controllerCommand != null)
            {
                controllerCommand.Controller = Bellalin.Unity.Assets.Input.TouchController.Instance;
            }

            CommandState nextState = DataContext.GetCommandState();
            // For example, a command going from Enabled to Disabled runs UpdateOption, which turns
            // the collider off and sets opacity to 0; with an unchanged state, only
            // MouseBasedOpacity forces an opacity refresh.
            if (nextState != optionsState)
            {
                UpdateOption(nextState);
            }
            else if (MouseBasedOpacity)
            {
                UpdateOpacity();
            }
        }

        /// <summary>
        /// Counts down with Time.deltaTime, so it has to be called every frame for the container to
        /// time out.
        /// </summary>
        public static void UpdateGlobalButtons()
        {
            if (globalButtonsContainer == null)
            {
                // The first call needs an active object named GlobalButtons with a RectTransform,
                // because GetComponent is called directly on the Find result.
                globalButtonsContainer = GameObject.Find("GlobalButtons").GetComponent<RectTransform>();
            }

            if (Bellalin.Unity.Assets.Input.TouchController.Instance.PointsOfCurrentContact.Count > 0)
            {
                // Only a touch that arrives after the timer has run out moves the container on
                // screen to (50, -50); continued touches just refill the timer to 10 seconds.
                if (touchTimer <= 0f)
                {
                    globalButtonsContainer.anchoredPosition = new Vector3(50, -50);
                }
                touchTimer = 10f;
            }
            else
            {
                // Input.anyKeyDown also fires for mouse buttons, so those three are excluded; any
                // other key, such as keyboard input, hides the container at once and zeroes the
                // timer.
                if (UnityEngine.Input.anyKeyDown && !UnityEngine.Input.GetMouseButtonDown(0) && !UnityEngine.Input.GetMouseButtonDown(1) && !UnityEngine.Input.GetMouseButtonDown(2))
                {
                    if (touchTimer > 0f)
                    {
                        globalButtonsContainer.anchoredPosition = new Vector3(1000, 1000);
                    }
                    touchTimer = 0;
                }
            }

            // For example, after the last touch the timer counts 10 seconds down by frame time,
            // and on the frame it reaches 0 or below the container moves to (1000, 1000).
            if (touchTimer > 0)
            {
                touchTimer -= Time.deltaTime;
                if (touchTimer <= 0f)
                {
                    globalButtonsContainer.anchoredPosition = new Vector3(1000, 1000);
                }
            }
        }

        /// <summary>
        /// Caches the TextMeshPro component and applies the command's initial state, setting the
        /// controller first as Update does.
        /// </summary>
        protected override void OnInitialize()
        {
            textMesh = GetComponent<TextMeshPro>();
            ControllerCommand controllerCommand = DataContext as ControllerCommand;
            if (controllerCommand != null)
            {
                controllerCommand.Controller = Bellalin.Unity.Assets.Input.TouchController.Instance;
            }
            CommandState commandState = DataContext.GetCommandState();
            UpdateOption(commandState);
        }

        protected override void MoveToViewPool()
        {
        }

        /// <summary>
        /// The collider is toggled only on transitions into or out of Disabled, so Unity mouse
        /// events stop for a disabled option. optionsState is stored before UpdateOpacity runs
        /// because that method reads it.
        /// </summary>
        private void UpdateOption(CommandState commandState)
        {
            // Muting moves the state one step down: Selected shows as Enabled. The stored state
            // is the muted one, so ContainsTouch sees Enabled for a Selected command.
            if (ShouldMuteColor)
            {
                switch (commandState)
                {
                    case CommandState.Selected:
                        commandState = CommandState.Enabled;
                        break;
                }
            }

            if (commandState == CommandState.Disabled)
            {
                Collider myCollider = GetComponent<Collider>();
                if (null != myCollider)
                {
                    myCollider.enabled = false;
                }
            }
            else if (optionsState == CommandState.Disabled)
            {
                Collider myCollider = GetComponent<Collider>();
                if (null != myCollider)
                {
                    myCollider.enabled = true;
                }
            }


            optionsState = commandState;
            UpdateOpacity();
        }

        /// <summary>
        /// Opacity starts at 1 and drops to MouseManager's value when MouseBasedOpacity is set and
        /// the option is not hovered. It is forced to 0 for a Disabled state or, with
        /// ColorOnlyOnPress, when not pressed; the later rule wins. For example, an unhovered
        /// option with a mouse opacity of 0.4 gets 0.4, but the same option gets 0 once Disabled.
        /// </summary>
        private void UpdateOpacity()
        {
            float newOpacity = 1.0f;

            if (MouseBasedOpacity && !HasHover)
            {
                newOpacity = Bellalin.Unity.Assets.Input.MouseManager.Instance.Opacity;
            }

            if (optionsState == CommandState.Disabled || (ColorOnlyOnPress && !HasPress))
            {
                newOpacity = 0.0f;
            }

            // Tiny differences are ignored, so the per-frame refresh from Update does not call
            // SetOpacity every frame.
            if (Math.Abs(newOpacity - currentOpacity) > Constants.FloatEqualityDelta)
            {
                currentOpacity = newOpacity;
                GameObjectPlus.SetOpacity(currentOpacity);
            }
        }

        /// <summary>
        /// Builds the target offset from focus and press: with SelectedOptionOffset (0, 0.1, 0),
        /// focused and pressed gives (0.2, -0.1, 0.2) and scale (0.9, 0.9, 1). The old offset is
        /// removed before the new one is added, so other changes to localPosition are kept.
        /// </summary>
        private void UpdatePosition()
        {
            if (!UpdatePositionOnTouch)
            {
                return;
            }

            Vector3 newOffset = Vector3.zero;

            if (hasFocus)
            {
                newOffset += this.SelectedOptionOffset;
            }

            Vector3 newScale = Vector3.one;
            if (hasPress)
            {
                newOffset += this.PressedOptionOffset;
                newScale = DefaultPressedScale;
            }



            if (currentOffset != newOffset)
            {
                Vector3 newPosition = transform.localPosition;
                newPosition -= currentOffset;
                newPosition += newOffset;
                transform.localPosition = newPosition;
                currentOffset = newOffset;
            }

            if (currentScale != newScale)
            {
                transform.localScale = newScale;
                currentScale = newScale;
            }
        }

        private bool ContainsTouch(Vector2 screenTouchPoint)
        {
            // Disabled options cannot be touched.
            if (optionsState == CommandState.Disabled)
            {
                return false;
            }

            // Get the transform's current position
            var currentPos = transform.position;

            // Uses the raw x and y of transform.position with no camera conversion. For example,
            // with default bounds at position (1, 2), a centred area accepts x in [-0.15, 2.15]
            // and y in [1.85, 2.15], and an uncentred area accepts x in [1, 3.3] and y in [2,
            // 2.3].
            if (IsCentered)
            {
                // Check if the screenTouchPoint is within the defined touch area
                return (screenTouchPoint.x >= currentPos.x - TouchBounds.width / 2.0f - TouchBounds.xMin) &&
                       (screenTouchPoint.x <= currentPos.x + TouchBounds.width / 2.0f - TouchBounds.xMin) &&
                       (screenTouchPoint.y >= currentPos.y - TouchBounds.height / 2.0f - TouchBounds.yMin) &&
                       (screenTouchPoint.y <= currentPos.y + TouchBounds.height / 2.0f - TouchBounds.yMin);
            }
            else
            {
                // Check if the screenTouchPoint is within the defined touch area
                return (screenTouchPoint.x >= currentPos.x - TouchBounds.xMin) &&
                       (screenTouchPoint.x <= currentPos.x + TouchBounds.width - TouchBounds.xMin) &&
                       (screenTouchPoint.y >= currentPos.y - TouchBounds.yMin) &&
                       (screenTouchPoint.y <= currentPos.y + TouchBounds.height - TouchBounds.yMin);
            }
        }

    }

}
