namespace Bellalin.Unity.Assets.UI.ModernUI
{
    using Bellalin.Common.Models.BoardPieces;
    using Bellalin.Common.Models.BoardPieces.States;
    using Bellalin.Unity.Assets.AnimationManagement;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// A block drawn on the UI image of its object, animated with the frames of the block
    /// animation manager named after its type ("TitleDot" uses "TitleDotBlockAnimationManager").
    /// </summary>
    public class NGUIBlockView : MonoBehaviour
    {
        public BlockType BlockType;

        private Image image;
        private BlockAnimationView animationView;
        private NGUIBlockAnimationAssistant animationAssistant;

        public void Start()
        {
            this.image = this.GetComponent<Image>();
            this.animationView = GameObject.Find(this.BlockType + "BlockAnimationManager").GetComponent<BlockAnimationView>();
            this.animationAssistant = new NGUIBlockAnimationAssistant(BlockState.Idle, 1f, this.image, this.animationView, true);
        }

        public void Update()
        {
            this.animationAssistant.UpdateAnimation(1, BlockState.Idle, 1f, this.image, this.animationView);
        }
    }
}
