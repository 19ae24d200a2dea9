/*
 * Shows a small ship character: a base sprite chosen by CharacterIndex plus animated shooting,
 * foot and hand planes. The constructor fixes the screen scale at 0.15, Start gathers the child
 * planes and a half-scale animation assistant, and OnInitialize sets the base sprite. Each Update
 * hands the planes and the model's animation state to the assistant, playing animation 0 while the
 * simulation is paused and 1 otherwise, and then writes the state back.
 */
using Bellalin.Common.Models;

namespace Bellalin.Unity.Assets.BoardPieces
{
    using Common.Models.BoardPieces;
    using Common.Models.Boards;
    using Common.Models.Players;
    using Common.Models.Simulations;
    using AnimationManagement;
    using UnityEngine;

    public class ShipThumbnailView : SpatialView<IShip>
    {
        private ISimulation simulation;
        private CharacterAnimationView characterAnimationManager;
        private GameObject shootingAnimationPlane;
        private GameObject rightFootPlane;
        private GameObject leftFootPlane;
        private GameObject rightHandPlane;
        private GameObject leftHandPlane;
        private CharacterAnimationAssistant animationAssistant;
        private bool hasSoftDestroyed;

        public ShipThumbnailView()
        { 
            // Set in the constructor, so it is already in place when OnInitialize positions the
            // object through SpatialView.
            this.gameToScreenScale = .15f;
        }

        public void Start()
        {
            shootingAnimationPlane = this.transform.FindChild("ShootingAnimationPlane").gameObject;
            rightFootPlane = this.transform.FindChild("RightFootPlane").gameObject;
            leftFootPlane = this.transform.FindChild("LeftFootPlane").gameObject;
            rightHandPlane = this.transform.FindChild("RightHandPlane").gameObject;
            leftHandPlane = this.transform.FindChild("LeftHandPlane").gameObject;

            this.animationAssistant = new CharacterAnimationAssistant();
            this.animationAssistant.Scale = .5f;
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
            // Looked up by scene object name on each initialization; CharacterIndex must be a
            // valid index into CharacterBaseFrames.
            this.characterAnimationManager = GameObject.Find("CharacterAnimationManager")
                .GetComponent<CharacterAnimationView>();
            
            Sprite[] baseSprites= this.characterAnimationManager.CharacterBaseFrames;

            Transform thumbnailPlane = this.transform.FindChild("BaseCharacterPlane");
            var thumbnailPlaneRender = thumbnailPlane.GetComponent<SpriteRenderer>();
            thumbnailPlaneRender.sprite = baseSprites[this.DataContext.CharacterIndex];

            // Clearing the flag lets the view update again after OnInitialize, even if it was
            // soft-destroyed earlier.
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

            // Requires SetSimulation to have been called; with a null simulation this line throws.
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
            // The state is passed by ref and stored back on the model, so the animation progress
            // lives in the ship data rather than in this view.
            this.DataContext.AnimationState = animationState;
        }

        private AvatarType CharacterIndexToAvatar(int slot)
        {
            // Accepts indices 0 through 11 and casts them straight to AvatarType.
            if (slot < 0 || slot >= 12)
                throw new System.ArgumentOutOfRangeException("slot", "Only 12 characters available.");
            return (AvatarType)slot;
        }
    }
}
