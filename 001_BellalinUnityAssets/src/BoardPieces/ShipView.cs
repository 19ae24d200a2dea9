/*
 * Renders a ship on the board: a base character sprite tinted white, with shooting, foot and hand
 * planes animated by CharacterAnimationAssistant. The CharacterAnimationView is found by scene
 * name and cached in a static field shared by all ShipView instances. Each Update plays animation
 * 0 while the simulation is paused and 1 otherwise, and round-trips the animation state through
 * the ship model. SetSimulation must be called before updates begin, and SoftDestroy runs only
 * once per initialization.
 */
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Unity.Assets.BoardPieces
{
    using Common.Models.BoardPieces;
    using Common.Models.Players;
    using AnimationManagement;
    using UnityEngine;

    public class ShipView : SpatialView<IShip>
    {
        private CharacterAnimationView characterAnimationManager;
        private GameObject shootingAnimationPlane;
        private GameObject rightFootPlane;
        private GameObject leftFootPlane;
        private GameObject rightHandPlane;
        private GameObject leftHandPlane;
        private CharacterAnimationAssistant animationAssistant;
        private ISimulation simulation;
        private bool hasSoftDestroyed;
        /// <summary>
        /// Static, so the first ShipView that finds it empty performs the scene lookup and later
        /// instances reuse the result.
        /// </summary>
        private static CharacterAnimationView characterAnimationView;

        public ShipView()
        {
        }

        public void Start()
        {
            // The same lazy lookup appears in OnInitialize, so whichever of the two runs first
            // fills the cache.
            if (characterAnimationView == null)
                characterAnimationView = GameObject.Find("CharacterAnimationManager")
                .GetComponent<CharacterAnimationView>();

            shootingAnimationPlane = this.transform.FindChild("ShootingAnimationPlane").gameObject;
            rightFootPlane = this.transform.FindChild("RightFootPlane").gameObject;
            leftFootPlane = this.transform.FindChild("LeftFootPlane").gameObject;
            rightHandPlane = this.transform.FindChild("RightHandPlane").gameObject;
            leftHandPlane = this.transform.FindChild("LeftHandPlane").gameObject;

            // No Scale is assigned here, unlike the thumbnail view's half-scale assistant.
            animationAssistant = new CharacterAnimationAssistant();
        }

        public override void SoftDestroy()
        {
            if (this.hasSoftDestroyed)
                return;

            this.simulation = null;
            base.SoftDestroy();
            this.hasSoftDestroyed = true;
        }

        public void SetSimulation(ISimulation simulation)
        {
            this.simulation = simulation;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            if (characterAnimationView == null)
                characterAnimationView = GameObject.Find("CharacterAnimationManager")
                .GetComponent<CharacterAnimationView>();
            this.characterAnimationManager = characterAnimationView;

            Sprite[] baseSprites = this.characterAnimationManager.CharacterBaseFrames;

            Transform thumbnailPlane = this.transform.FindChild("BaseCharacterPlane");
            var thumbnailPlaneRender = thumbnailPlane.GetComponent<SpriteRenderer>();
            thumbnailPlaneRender.sprite = baseSprites[this.DataContext.CharacterIndex];
            // Resets the base sprite tint to opaque white on each initialization.
            thumbnailPlaneRender.color = new Color(1, 1, 1);

            this.hasSoftDestroyed = false;
        }

        protected override void OnUpdate()
        {
            if (this.hasSoftDestroyed)
                return;

            if (!this.DataContext.IsAlive)
            {
                this.SoftDestroy();
                return;
            }

            CharacterAnimationState animationState = this.DataContext.AnimationState;

            // Needs SetSimulation first; after SoftDestroy the flag check above returns before
            // simulation is read.
            int animation = this.simulation.SimulationState == SimulationState.Paused ? 0 : 1;

            animationAssistant.UpdateAnimation(
                animation,
                (AvatarType)this.DataContext.CharacterIndex, 
                shootingAnimationPlane,
                rightFootPlane,
                leftFootPlane, 
                rightHandPlane, 
                leftHandPlane, 
                ref animationState, 
                characterAnimationManager);
            // Written back so the model keeps the animation progress between frames.
            this.DataContext.AnimationState = animationState;
        }

        private AvatarType CharacterIndexToAvatar(int slot)
        {
            // Accepts indices 0 through 12, thirteen values, and casts them straight to
            // AvatarType.
            if (slot < 0 || slot >= 13)
                throw new System.ArgumentOutOfRangeException("slot", "Only 12 characters available.");
            return (AvatarType)slot;
        }
    }
}
