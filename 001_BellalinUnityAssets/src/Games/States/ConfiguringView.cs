/*
 * Builds and animates the pre-game configuration screen for a Configuring model. The screen has
 * one view per lobby slot, a handicap object per player in the multiplayer menu, and a mode-name
 * panel with win-limit and modifier labels. OnInitialize creates everything and records each
 * slot's entry, slot number and transform in parallel arrays, in the model's simulation order.
 * Each frame, Update compares those recorded slots with the model's current ones, swaps entries
 * that have traded places and runs AnimateSwap coroutines to move their views. Update also fades
 * handicaps when the game-starting state flips and refreshes the mode labels when their
 * description is dirty. Label changes play as DOTween flips: SetModeName starts a "Pre" tween, and
 * the MidFlip methods write the new text and start the matching "Post" tween.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Rewired;
using Bellalin.Common.Models;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Tweens.Easings;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Layout;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.Simulations;
using Bellalin.Common.Models.Games.States;
using TMPro;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games.States
{
    public class ConfiguringView : ViewBase<Configuring>
    {
        public GameObject SlotView;

        public GameObject PlayerSlotPrefab;
        public GameObject ArcadePlayerSlotPrefab;
        public GameObject HandicapPrefab;

        private Transform placeholders;

        private bool isGameStarting;

        /// <summary>
        /// Parallel arrays filled in OnInitialize, one element per model simulation: simulations[i]
        /// is the entry and slots[i] is the Slot it had when last placed. Update treats a
        /// difference from the entry's current Slot as a pending swap. positions[i] is the
        /// transform created for index i.
        /// </summary>
        private ILobbySlot[] simulations;
        private int[] slots;
        private Transform[] positions;

        /// <summary>
        /// Keyed by entry. menus and settings hold the same slot view object, and handicaps holds
        /// null for every entry created outside the multiplayer menu.
        /// </summary>
        private Dictionary<SimulationToConfigure, GameObject> menus;
        private Dictionary<SimulationToConfigure, GameObject> handicaps;
        private Dictionary<SimulationToConfigure, GameObject> settings;
        private Dictionary<SimulationToConfigure, GameObject> avatars;

        private int selectedIndex;

        private float snapBackTimer;
        private float leftBound;
        private float rightBound;
        private float bottomBound;
        private float topBound;
        private Vector3 cameraTarget;
        private Vector3 cameraPosition;

        private TextMeshProUGUI settingsLabel;
        private TextMeshProUGUI winLimitLabel;
        private Transform settingsContainer;

        private Transform gameParent;

        private TextMeshProUGUI modifierLabel;

        public void OnDisable()
        {
            this.transform.DOKill();
        }

        public void Update()
        {
            // Reacts to a change in either direction: the "Exit" tween restarts and each existing
            // handicap fades out, staggered by 0.1 s per handicap (0.1 s, 0.2 s, ...).
            bool isGameStarting = this.DataContext.IsComplete && !this.DataContext.IsNavigatingToSettings;
            if( isGameStarting != this.isGameStarting )
            {
                this.isGameStarting = isGameStarting;

                DOTween.Restart( "Exit" );

                int index = 0;
                foreach(SimulationToConfigure wrapper in this.menus.Keys)
                {
                    var handicap = this.handicaps[wrapper];
                    if( handicap == null )
                    {
                        continue;
                    }

                    this.StartCoroutine( this.AnimateOut( handicap, (index + 1) * 0.1f ) );
                    index++;
                }
            }

            // Example: entry A at index 0, recorded in slot 0, now reports Slot 1, and entry B at
            // index 1, recorded in slot 1, now reports 0. At i = 0 the search finds B at index 1,
            // and the two array entries and their recorded slots are swapped. At i = 1, A's Slot
            // then matches slots[1], so the pair is handled only once.
            for( var i=0; i<this.simulations.Length; ++i )
            {
                int simulationIndex = this.simulations[i].Slot;
                int configuredSlot = this.slots[i];

                if( simulationIndex == configuredSlot )
                {
                    continue;
                }

                if( !this.simulations[i].CanSwap )
                {
                    continue;
                }

                // Looks for the entry that now holds the slot entry i was recorded in. If none
                // does, or either side can't swap, nothing is recorded and the check runs again
                // next frame.
                int swapIndex = 0;
                for( swapIndex = 0; swapIndex < this.simulations.Length; swapIndex++ )
                {
                    if( this.simulations[swapIndex].Slot == configuredSlot )
                    {
                        break;
                    }
                }

                if( swapIndex >= this.simulations.Length )
                {
                    continue;
                }

                if( !this.simulations[swapIndex].CanSwap )
                {
                    continue;
                }

                var simulation = (SimulationToConfigure)this.simulations[i];
                var swapCandidate = (SimulationToConfigure)this.simulations[swapIndex];

                // AnimateSwap clears CanChangeAvatar while a view is moving, so an entry in
                // mid-animation isn't swapped again. Because slots stays unchanged, the swap is
                // picked up on a later frame instead.
                if( simulation.CanChangeAvatar && swapCandidate.CanChangeAvatar )
                {
                    var simulationMenu = this.menus[simulation];
                    var swapCandidateMenu = this.menus[swapCandidate];

                    var simulationSettings = this.settings[simulation];
                    var swapCandidateSettings = this.settings[swapCandidate];

                    var simulationHandicap = this.handicaps[simulation];
                    var swapCandidateHandicap = this.handicaps[swapCandidate];

                    // Recording the new slots at once stops this pair from being detected again
                    // while the animations run.
                    this.simulations[i] = swapCandidate;
                    this.slots[i] = swapCandidate.Slot;

                    this.simulations[swapIndex] = simulation;
                    this.slots[swapIndex] = simulation.Slot;

                    this.StartCoroutine(
                        this.AnimateSwap(
                            simulation,
                            simulationMenu,
                            simulationMenu,
                            simulationSettings,
                            simulationHandicap,
                                (simulation.Slot > swapCandidate.Slot)
                        )
                    );

                    this.StartCoroutine(
                        this.AnimateSwap(
                            swapCandidate,
                            swapCandidateMenu,
                            swapCandidateMenu,
                            swapCandidateSettings,
                            swapCandidateHandicap,
                                (swapCandidate.Slot > simulation.Slot)
                        )
                    );
                }
            }

            // A missing description counts as not dirty. Clearing IsDirty afterwards gives one
            // label refresh per change.
            if( this.DataContext.SettingsStringDescription?.IsDirty ?? false )
            {
                this.SetModeName( false );
                this.DataContext.SettingsStringDescription.IsDirty = false;
            }
        }

        public override void SoftDestroyChildren()
        {
            base.SoftDestroyChildren();

            // Stops running DOTween tweens on these targets, including the label flips, before the
            // children go away.
            this.transform.DOKill();
            this.settingsContainer.DOKill();
            this.winLimitLabel.transform.parent.DOKill();
            this.modifierLabel.transform.parent.DOKill();

            if( this.settings != null )
            {
                foreach( var s in this.settings.Values )
                {
                    var view = s.GetComponent<ArcadeConfigureSimulationView>();
                    if( view != null )
                    {
                        view.SoftDestroyChildren();
                    }
                }
            }

            // Handicaps are parented under the "Game" object, not this view, so they are destroyed
            // here explicitly. Null entries come from the non-multiplayer menu.
            if( handicaps != null )
            {
                foreach(var handicap in handicaps.Values)
                {
                    if(handicap != null)
                    {
                        UnityEngine.Object.Destroy(handicap);
                    }
                }
            }
        }

        protected override void OnInitialize()
        {
            // Parent for handicap objects, found by name, so the scene needs an object called
            // "Game".
            this.gameParent = GameObject.Find("Game").transform;

            var showMenu = ExpoSettings.Instance.AllowTouchMenuButton && this.DataContext.IsTouch;

            if( this.DataContext.IsMultiplayerMenu )
            {
                // In the multiplayer menu the back action is a controller command bound to "Menu".
                // Otherwise it is a "Home" action bound with showMenu.
                var homeCommand = new ControllerCommand( StringId.GoBack, this.GoBack, ( controller ) =>
                {
                    // Without the touch menu the command reports Hidden. Otherwise its state
                    // follows CanGoBack.
                    if( !showMenu ) return CommandState.Hidden;

                    return this.DataContext.CanGoBack ? CommandState.Enabled : CommandState.Disabled;
                } );

                MenuItemView.BindActionToMenu( "Menu", homeCommand );

            }
            else
            {
                MenuItemView.BindActionToMenu( this.gameObject, "Home", showMenu, () =>
                {
                    GoBack(null);
                } );
            }

            this.placeholders = this.gameObject.transform.FindChild( "MenuPlaceholders" );

            this.menus = new Dictionary<SimulationToConfigure, GameObject>();
            this.handicaps = new Dictionary<SimulationToConfigure, GameObject>();
            this.settings = new Dictionary<SimulationToConfigure, GameObject>();
            this.avatars = new Dictionary<SimulationToConfigure, GameObject>();

            var prefab = this.DataContext.IsMultiplayerMenu ? this.PlayerSlotPrefab : this.ArcadePlayerSlotPrefab;

            int index = 0;
            var simulations = this.DataContext.Simulations;
            // Arrays are sized for every simulation, including entries that aren't
            // SimulationToConfigure. Those get a slot view from ChallengesView and no menus,
            // handicaps or settings entry.
            this.simulations = new ILobbySlot[simulations.Count];
            this.slots = new int[simulations.Count];
            this.positions = new Transform[simulations.Count];

            var hostPosition = Vector3.zero;

            AvatarsView.Instance.TryCreatePlayers();
            foreach( var simulation in simulations )
            {
                if( simulation is SimulationToConfigure wrapper )
                {
                    var position = this.CreateViewForSimulation( prefab, index, wrapper );
                    // The host's local position is kept for centering the screen in portrait mode
                    // below.
                    if( wrapper.Player.LocalController.IsHost )
                    {
                        hostPosition = position;
                    }
                }
                else
                {
                    var slotView = ChallengesView.CreateSlotView( simulation, this.SlotView, index, this.transform );
                    this.simulations[index] = simulation;
                    this.slots[index] = simulation.Slot;
                    this.positions[index] = slotView.transform;
                }

                index++;
            }

            // The placeholders are hidden but still used: GetPositionFor looks them up by name
            // during swaps, and Transform lookups also find inactive children.
            this.placeholders.gameObject.SetActive( false );
            prefab.gameObject.SetActive( false );


            // Example: with orthographic size 5.4 on a 16:9 screen, halfScreenWidth is 9.6 and all four
            // bounds come out 0.
            var orthoCameraSize = Camera.main.orthographicSize;
            var halfScreenWidth = orthoCameraSize * ( ( float ) Screen.width / ( float ) Screen.height );
            this.leftBound = ( halfScreenWidth - 9.6f );
            this.rightBound = ( 9.6f - halfScreenWidth );
            this.bottomBound = ( orthoCameraSize - 5.4f );
            this.topBound = ( 5.4f - orthoCameraSize );

            // In portrait mode, this view's x becomes the negative of the host view's local x. For
            // example, a host at x 4 puts the view at x -4, centering the host at unit scale. The
            // same offset is written to the model's XOffset.
            if( LayoutManager.Instance.IsInPortraitMode() )
            {
                var localPosition = this.transform.localPosition;

                localPosition.x = -hostPosition.x;

                this.transform.localPosition = localPosition;

                this.cameraPosition = localPosition;
                this.cameraTarget = localPosition;

                this.DataContext.XOffset = localPosition.x;
            }

            this.selectedIndex = this.DataContext.SelectedIndex;

            this.settingsContainer = this.transform.FindChild( "ModeName" );
            // Moving the panel to the end of the sibling order draws it after the slot views
            // created above.
            this.settingsContainer.SetAsLastSibling();
            this.settingsLabel = this.settingsContainer.FindChild( "Label" ).GetComponent<TextMeshProUGUI>();

            this.winLimitLabel = this.settingsContainer.FindChild( "SubHeader" ).FindChild( "Text" ).GetComponent<TextMeshProUGUI>();

            this.modifierLabel = this.settingsContainer.FindChild( "ModifierHeader" ).FindChild( "Text" ).GetComponent<TextMeshProUGUI>();

            // With no description, the whole mode-name panel is hidden.
            if( this.DataContext.SettingsStringDescription != null )
            {
                this.SetModeName( true );
                this.DataContext.SettingsStringDescription.IsDirty = false;
            }
            else
            {
                this.settingsContainer.gameObject.SetActive( false );
            }
        }

        /// <summary>
        /// Second half of the win-limit flip. SetModeName only restarts "LimitFlipPre" and leaves
        /// the old text in place, so the new text is written here before "LimitFlipPost" starts.
        /// </summary>
        public void LimitMidFlip()
        {
            this.winLimitLabel.text = Strings.Localize( this.DataContext.ModeWinLimit, this.DataContext.WinsNeededForMatch );
            DOTween.Restart( "LimitFlipPost" );
        }

        /// <summary>
        /// Same as LimitMidFlip, but for the modifier label and its "ModifierFlip" tweens.
        /// </summary>
        public void ModifierMidFlip()
        {
            this.modifierLabel.text = Strings.Localize( this.DataContext.ModifierLabel, this.DataContext.ActiveModifiers );
            DOTween.Restart( "ModifierFlipPost" );
        }

        /// <summary>
        /// The first run sets the labels without animation. Later calls compare each label with its
        /// freshly localized text and start a flip only when they differ. Completing both tweens
        /// first ends any flip already in progress, so the restart doesn't begin from a half-played
        /// state. The mode name is always set directly.
        /// </summary>
        private void SetModeName( bool isFirstRun )
        {
            this.settingsLabel.text = Strings.Localize( this.DataContext.ModeName );

            if( isFirstRun )
            {
                this.winLimitLabel.text = Strings.Localize( this.DataContext.ModeWinLimit, this.DataContext.WinsNeededForMatch );
                this.modifierLabel.text = Strings.Localize( this.DataContext.ModifierLabel, this.DataContext.ActiveModifiers );
            }
            else
            {
                if( this.winLimitLabel.text != Strings.Localize( this.DataContext.ModeWinLimit, this.DataContext.WinsNeededForMatch ) )
                {
                    DOTween.Complete( "LimitFlipPre" );
                    DOTween.Complete( "LimitFlipPost" );
                    DOTween.Restart( "LimitFlipPre" );
                }

                if( this.modifierLabel.text != Strings.Localize( this.DataContext.ModifierLabel, this.DataContext.ActiveModifiers ) )
                {
                    DOTween.Complete( "ModifierFlipPre" );
                    DOTween.Complete( "ModifierFlipPost" );
                    DOTween.Restart( "ModifierFlipPre" );
                }
            }
        }
        
        private IEnumerator AnimateInLabel( Transform container )
        {
            // Subtracting (0, -150) puts the start 150 units above the target. After 0.5 s the
            // container eases down over 0.75 s along a back-out curve. It is then snapped onto the
            // target, because the last frame's t stops short of runtime.
            var targetPosition = container.transform.localPosition;
            var startPosition = targetPosition - new Vector3( 0, -150 );
            var deltaPosition = targetPosition - startPosition;

            container.transform.localPosition = startPosition;

            yield return new WaitForSeconds( 0.5f );

            var runtime = 0.75f;

            var t = 0.0f;
            while( t < runtime )
            {
                container.transform.localPosition = startPosition + ElasticEasing.BackOut( 0, 1, runtime, t ) * deltaPosition;

                yield return null;

                t += Time.deltaTime;
            }

            container.transform.localPosition = targetPosition;
        }

        private Vector3 CreateViewForSimulation( GameObject playerPrefab, int index, SimulationToConfigure wrapped )
        {
            GameObject simulationView;
            if ( this.DataContext.IsMultiplayerMenu )
            {
                simulationView = ViewFactory.Create<SimulationToConfigure, ArcadeConfigureSimulationView>( wrapped, playerPrefab, this.transform );
                simulationView.GetComponent<ArcadeConfigureSimulationView>()
                                .SetConfiguring( this.DataContext );

            }
            else
            {
                simulationView = ViewFactory.Create<SimulationToConfigure, ArcadeConfigureSimulationView>( wrapped, playerPrefab, this.transform );
                simulationView.GetComponent<ArcadeConfigureSimulationView>()
                                .SetConfiguring( this.DataContext );
            }

            // z is -Slot * 3, so slot 0 sits at z 0 and slot 2 at z -6, giving each slot its own
            // depth.
            simulationView.transform.localScale = Vector3.one;
            var newPosition = this.GetPositionFor( wrapped );
            newPosition.z = -wrapped.Slot * 3;
            simulationView.transform.localPosition = newPosition;
            simulationView.SetActive( true );
            simulationView.GetComponent<ArcadeConfigureSimulationView>()
                            .SetPosition( newPosition );

            // Records the entry at its creation index. The same view object goes into both
            // settings and menus.
            this.positions[index] = simulationView.transform;
            this.simulations[index] = wrapped;
            this.slots[index] = wrapped.Slot;
            this.settings[wrapped] = simulationView;

            // Only the multiplayer menu gets a handicap. Elsewhere null is stored, which Update,
            // SoftDestroyChildren and AnimateSwap check for.
            GameObject handicapObj = null;
            if( this.DataContext.IsMultiplayerMenu )
            {
                // Set up the handicap value.
                handicapObj = UnityEngine.Object.Instantiate<GameObject>( this.HandicapPrefab );

                // Deliberately don't parent this to the simulationsView. On swap, this caused it to drag along the old handicapview.
                handicapObj.transform.SetParent( this.gameParent );
                handicapObj.transform.localScale = Vector3.one;

                // The handicap takes the slot view's world x and z, with y fixed at -0.3. Because
                // it isn't a child, it won't follow the view, so AnimateSwap repeats this
                // placement after each move.
                var handicapPosition = simulationView.transform.position;
                handicapPosition.y = -0.3f;
                handicapObj.transform.position = handicapPosition;

                handicapObj.GetComponent<ConfigureHandicapView>().Initialize( wrapped );
            }

            this.menus[wrapped] = simulationView;
            this.handicaps[wrapped] = handicapObj;

            // Returned in local space; OnInitialize uses it to center the host in portrait mode.
            return newPosition;
        }


        private void UpdateCameraPosition( Vector3 position )
        {
            // Nothing for now
        }

        private void ChangeCharacter0()
        {
            this.ChangeCharacter( 0 );
        }

        private void ChangeCharacter1()
        {
            this.ChangeCharacter( 1 );
        }

        private void ChangeCharacter2()
        {
            this.ChangeCharacter( 2 );
        }

        private void ChangeCharacter3()
        {
            this.ChangeCharacter( 3 );
        }

        /// <summary>
        /// index selects from the model's Simulations list. Only touch controllers get a Change
        /// action injected through TouchController; others are left untouched.
        /// </summary>
        private void ChangeCharacter( int index )
        {
            var controller = this.DataContext.Simulations[index].Controller;
            if( controller.PlatformInputType == PlatformType.Touch )
            {
                TouchController.Instance.AddInput( controller, ActionType.Change );
            }
        }

        /// <summary>
        /// Fades the slot view and handicap in after a per-slot delay of (1 + slot) * 0.05 s, for
        /// example 0.15 s for slot 2. Meanwhile the view slides 0.2 units leftward into place.
        /// </summary>
        private IEnumerator AnimateIn( GameObject settingsView, GameObject handicap, int slot )
        {
            var menuWrapper = new GameObjectPlus( settingsView );
            var handicapWrapper = handicap != null ? new GameObjectPlus( handicap ) : default( GameObjectPlus );

            menuWrapper.SetOpacity(0);
            handicapWrapper.SetOpacity(0);

            var delay = ( 1 + slot ) * 0.05f;

            yield return new WaitForSeconds( delay );

            var position = settingsView.transform.localPosition;
            var delta = new Vector3( 0.2f, 0, 0 );

            // Opacity rises by four times the frame time, so the fade takes about 0.25 s at any
            // frame rate. Final values are set after the loop because i stops short of 1.
            for( var i = 0f; i < 1f; i += UnityEngine.Time.deltaTime * 4 )
            {
                menuWrapper.SetOpacity( i );
                handicapWrapper.SetOpacity( i );
                
                settingsView.transform.localPosition = position + ( delta * ( 1 - i ) );

                yield return null;
            }

            settingsView.transform.localPosition = position;

            menuWrapper.SetOpacity(1);
            handicapWrapper.SetOpacity(1);
        }

        /// <summary>
        /// Fades one handicap from full to zero opacity over about 0.25 s, after the given delay.
        /// </summary>
        private IEnumerator AnimateOut(GameObject handicap, float delay )
        {
            var handicapWrapper = new GameObjectPlus(handicap);
            handicapWrapper.SetOpacity(1);

            yield return new WaitForSeconds( delay );

            for( var i = 0f; i < 1f; i += UnityEngine.Time.deltaTime * 4 )
            {
                handicapWrapper.SetOpacity( 1 - i );

                yield return null;
            }

            handicapWrapper.SetOpacity(0);
        }

        /// <summary>
        /// Fades the view out over about 0.2 s, hiding its handicap at once, then jumps the view to
        /// the position for its new Slot and fades both back in. CanChangeAvatar stays false until
        /// the jump, so Update won't start another swap for this entry. IsSelected is cleared
        /// during the animation and restored at the end.
        /// </summary>
        private IEnumerator AnimateSwap( SimulationToConfigure wrapped, GameObject simulationView, GameObject menuView, GameObject settingsView,
                                            GameObject handicapView, bool swappingLeft )
        {
            wrapped.CanChangeAvatar = false;

            var newZ = -wrapped.Slot * 3;

            var wrapper = new GameObjectPlus( menuView );
            var handicapWrapper = handicapView != null ? new GameObjectPlus( handicapView ) : default( GameObjectPlus );
            wrapper.SetOpacity(1);
            handicapWrapper.SetOpacity(1);

            var isSelected = wrapped.IsSelected;
            wrapped.IsSelected = false;

            for( var i = 0f; i < 1f; i += UnityEngine.Time.deltaTime * 5 )
            {
                wrapper.SetOpacity( 1 - i );
                handicapWrapper.SetOpacity(0);

                yield return null;
            }

            wrapper.SetOpacity( 0 );
            handicapWrapper.SetOpacity(0);

            // Uses the entry's current Slot, which Update found changed, and recomputes z as at
            // creation.
            var newPosition = this.GetPositionFor( wrapped );
            newPosition.z = newZ;

            simulationView.transform.localPosition = newPosition;
            simulationView.GetComponent<ArcadeConfigureSimulationView>().SetPosition(newPosition);

            if( handicapView != null )
            {
                var handicapPosition = simulationView.transform.position;
                handicapPosition.y = -0.3f;
                handicapView.transform.position = handicapPosition;
            }

            wrapped.CanChangeAvatar = true;

            for( var i = 0f; i < 1f; i += UnityEngine.Time.deltaTime * 5 )
            {
                wrapper.SetOpacity( i );
                handicapWrapper.SetOpacity(i);

                yield return null;
            }

            wrapper.SetOpacity( 1 );
            handicapWrapper.SetOpacity(1);

            if( !wrapped.Player.PlayerTypeForDisplay.IsHumanOrRobot() )
            {
                wrapped.CanChangeAvatar = true;
            }

            wrapped.IsSelected = isSelected;
        }

        /// <summary>
        /// In the multiplayer menu, the position is the local position of placeholder "Player" +
        /// (Slot + 1); for example, Slot 0 reads "Player1". Otherwise slot 0 sits at the origin,
        /// slot 1 at x 4.21667, and any other slot at the mirrored x on the left.
        /// </summary>
        private Vector3 GetPositionFor( ILobbySlot simulation )
        {
            string name = string.Empty;
            if( this.DataContext.IsMultiplayerMenu )
            {
                name = "Player" + ( simulation.Slot + 1 );

                var placeholder = this.placeholders.FindChild( name );
                return placeholder.localPosition;
            }

            if( simulation.Slot != 0 )
            {
                var directionMultiplier = simulation.Slot == 1 ? 1 : -1;
                return new Vector3( 4.21667f * directionMultiplier, 0 );
            }

            return Vector3.zero;
        }

        /// <summary>
        /// Both branches send CloseMenu through the TouchController instance; the controller
        /// argument isn't used.
        /// </summary>
        private void GoBack( IController controller )
        {
            if ( this.DataContext.IsMultiplayerMenu )
            {
                this.DataContext.OnInput( TouchController.Instance, ActionType.CloseMenu );
            }
            else
            {
                this.DataContext.OnInput( TouchController.Instance, ActionType.CloseMenu );
            }
        }
    }
}
