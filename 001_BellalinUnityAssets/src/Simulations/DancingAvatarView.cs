/*
 * Drives a jointed 2D dancer from a DancingAvatar model. Each frame, Update copies the model's
 * torso, head, hand and foot poses onto child objects found in OnInitialize. It swaps sprites,
 * hand scale and shadow opacity only when the model's values change. Sprites come from two atlases
 * by slot arithmetic: per-character art in DancingAvatars at six slots per character, and hands in
 * DancingAvatarsCommon. The public motion methods animate nothing themselves; they set a fallback
 * motion and rewrite the dance queue on the model. After CleanUpResources, Update does nothing.
 */
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Unity.Assets.UI.ModernUI;
using System;
using UnityEngine;

namespace Bellalin.Unity.Assets.Simulations
{
    public class DancingAvatarView : ViewBase<Common.Models.DancingAvatars.DancingAvatar>
    {
        /// <summary>
        /// -1 means no character's sprites have been applied yet. Update compares this with the
        /// model's index and reloads every part sprite when they differ and the new index is
        /// non-negative.
        /// </summary>
        private int characterIndex = -1;
        /// <summary>
        /// Each part wraps a child object found in OnInitialize; SetValues in Update pushes the
        /// model's position and rotation onto it.
        /// </summary>
        private PositionRotationCache torso;
        private PositionRotationCache head;
        private PositionRotationCache hair;
        private PositionRotationCache leftHand;
        private PositionRotationCache rightHand;
        private PositionRotationCache leftFoot;
        private PositionRotationCache rightFoot;
        private GameObjectPlus shadow;
        /// <summary>
        /// The previous* fields hold the last value applied, so Update touches a transform, sprite
        /// or opacity only when the model's value differs. OnInitialize seeds them with -1 and
        /// Fist.
        /// </summary>
        private float previousLeftHandScale;
        private float previousRightHandScale;
        public HandType previousLeftHandType;
        public HandType previousRightHandType;
        private float previousShadowOpacity;
        /// <summary>
        /// Set by CleanUpResources; once true, Update returns at once instead of touching destroyed
        /// objects.
        /// </summary>
        private bool hasUnloaded;

        private bool IsLoaded { get { return true; } }

        public void Update() {
            if (hasUnloaded) {
                return;
            }

            // Reloads all part sprites on a character switch, e.g. the model index moving from 2
            // to 5. A negative model index leaves both the old sprites and the cached index as
            // they are.
            if (characterIndex != DataContext.CharacterIndex && DataContext.CharacterIndex >= 0) {
                characterIndex = DataContext.CharacterIndex;
                leftHand.GameObjectPlus.SetSprite(GetLeftHandSprites(DataContext.LeftHandType));
                rightHand.GameObjectPlus.SetSprite(GetRightHandSprites(DataContext.RightHandType, DataContext.CharacterIndex, DataContext.EmotionType));
                var headSprite = GetCharacterHeadSprites(DataContext.CharacterIndex, DataContext.EmotionType);
                head.GameObjectPlus.SetSprite(headSprite);
                var hairSprite = GetCharacterHairSprites(DataContext.CharacterIndex);
                hair.GameObjectPlus.SetSprite(hairSprite);
                var torsoSprite = GetCharacterBaseSprites(DataContext.CharacterIndex, DataContext.EmotionType);
                torso.GameObjectPlus.SetSprite(torsoSprite);
                // Uses the same sprite set and IsLoaded flag as OnInitialize.
                DataContext.IsLoaded = true;
            }

            // Poses are copied every frame, unlike the change-checked values below.
            torso.SetValues(DataContext.TorsoPosition, DataContext.TorsoRotation);
            if (head != null) {
                head.SetValues(DataContext.HeadPosition, DataContext.HeadRotation);
            }
            // Hair takes the head's position and rotation, so it moves with the head.
            if (hair != null) {
                hair.SetValues(DataContext.HeadPosition, DataContext.HeadRotation);
            }
            leftHand.SetValues(DataContext.LeftHandPosition, DataContext.LeftHandRotation);
            rightHand.SetValues(DataContext.RightHandPosition, DataContext.RightHandRotation);
            leftFoot.SetValues(DataContext.LeftFootPosition, DataContext.LeftFootRotation);
            rightFoot.SetValues(DataContext.RightFootPosition, DataContext.RightFootRotation);

            // Scale is applied uniformly on all axes; a model scale of 1.5 gives localScale (1.5,
            // 1.5, 1.5).
            if (DataContext.LeftHandScale != previousLeftHandScale) {
                previousLeftHandScale = DataContext.LeftHandScale;
                leftHand.GameObjectPlus.GameObject.transform.localScale = Vector3.one * previousLeftHandScale;
            }

            if (DataContext.RightHandScale != previousRightHandScale) {
                previousRightHandScale = DataContext.RightHandScale;
                rightHand.GameObjectPlus.GameObject.transform.localScale = Vector3.one * previousRightHandScale;
            }

            // A hand type the lookups do not list, such as Fist, throws ArgumentException here.
            if (DataContext.LeftHandType != previousLeftHandType) {
                previousLeftHandType = DataContext.LeftHandType;
                leftHand.GameObjectPlus.SetSprite(GetLeftHandSprites(previousLeftHandType));
            }

            if (DataContext.RightHandType != previousRightHandType) {
                previousRightHandType = DataContext.RightHandType;
                rightHand.GameObjectPlus.SetSprite(GetRightHandSprites(previousRightHandType, DataContext.CharacterIndex, DataContext.EmotionType));
            }

            if (DataContext.ShadowOpacity != previousShadowOpacity) {
                previousShadowOpacity = DataContext.ShadowOpacity;
                shadow.SetOpacity(previousShadowOpacity);
            }
        }

        /// <summary>
        /// Clears each part's sprite and destroys its object, then sets hasUnloaded so Update
        /// stops. Torso and hands are destroyed only when a sprite is assigned; head and hair are
        /// destroyed whenever the part exists.
        /// </summary>
        public void CleanUpResources() {
            if (torso != null) {
                if (torso.GameObjectPlus.SpriteRenderer.sprite != null) {
                    torso.GameObjectPlus.SpriteRenderer.sprite = null;
                    UnityEngine.Object.Destroy(torso.GameObjectPlus.GameObject);
                }
            }

            if (head != null) {
                head.GameObjectPlus.SpriteRenderer.sprite = null;
                UnityEngine.Object.Destroy(head.GameObjectPlus.GameObject);
            }

            if (hair != null) {
                hair.GameObjectPlus.SpriteRenderer.sprite = null;
                UnityEngine.Object.Destroy(hair.GameObjectPlus.GameObject);
            }

            if (leftHand != null) {
                if (leftHand.GameObjectPlus.SpriteRenderer.sprite != null) {
                    leftHand.GameObjectPlus.SpriteRenderer.sprite = null;
                    UnityEngine.Object.Destroy(leftHand.GameObjectPlus.GameObject);
                }
            }

            if (rightHand != null) {
                if (rightHand.GameObjectPlus.SpriteRenderer.sprite != null) {
                    rightHand.GameObjectPlus.SpriteRenderer.sprite = null;
                    UnityEngine.Object.Destroy(rightHand.GameObjectPlus.GameObject);
                }
            }
            hasUnloaded = true;
        }

        /// <summary>
        /// Sets the idle fallback first, then clears the queue so the match-point pose plays on its
        /// own.
        /// </summary>
        public void OnDefeated(bool isReady, bool lastPlace) {
            // isReady picks the bobbing march as the fallback, otherwise the standard march;
            // OnVictory and StopDancing choose the same way.
            DataContext.SetDefaultDanceMotion(isReady ? DanceMotionType.MarchWithBobble : DanceMotionType.MarchStandard, 0.5f);
            DataContext.ClearAndStopDanceQueue();
            DataContext.AddDanceMotionToQueue(DanceMotionType.MatchPointDance, 5f, 0.1f);
        }

        /// <summary>
        /// Same fallback and queue reset as OnDefeated, but the queued motion is a celebration
        /// instead of the match-point dance.
        /// </summary>
        public void OnVictory(bool isReady) {
            DataContext.SetDefaultDanceMotion(isReady ? DanceMotionType.MarchWithBobble : DanceMotionType.MarchStandard, 0.5f);
            DataContext.ClearAndStopDanceQueue();
            DataContext.AddCelebrationToQueue(5f, 0.1f);
        }

        public void Dance() {
            DataContext.AddCelebrationToQueue();
            DataContext.ClearAndStopDanceQueue();
        }

        /// <summary>
        /// Leaves the dancer on the fallback march with nothing queued.
        /// </summary>
        public void StopDancing(bool isReady) {
            DataContext.SetDefaultDanceMotion(isReady ? DanceMotionType.MarchWithBobble : DanceMotionType.MarchStandard, 0.5f);
            DataContext.ClearAndStopDanceQueue();
        }

        /// <summary>
        /// Appends a clap and then a march without clearing, so both play after anything already
        /// queued.
        /// </summary>
        public void OnHumanOverrideRobot() {
            DataContext.AddDanceMotionToQueue(DanceMotionType.Clap, 0.45f, 0.1f);
            DataContext.AddDanceMotionToQueue(DanceMotionType.MarchStandard, 0.25f, 0.1f);
        }

        /// <summary>
        /// Forces the bobbing march as fallback, drops queued motions, then queues a hop followed
        /// by a march.
        /// </summary>
        public void OnReady() {
            DataContext.SetDefaultDanceMotion(DanceMotionType.MarchWithBobble, 0.5f);
            DataContext.ClearAndStopDanceQueue();
            DataContext.AddDanceMotionToQueue(DanceMotionType.Hop, 0.45f, 0.2f);
            DataContext.AddDanceMotionToQueue(DanceMotionType.MarchStandard, 0.25f, 0.4f);
        }

        /// <summary>
        /// Changes only the fallback motion; the queue is left as it is.
        /// </summary>
        public void OnUnready() {
            DataContext.SetDefaultDanceMotion(DanceMotionType.MarchStandard, 1f);
        }

        /// <summary>
        /// Clears the queue before setting the fallback, and passes 0 where the other methods pass
        /// 0.5 or 1.
        /// </summary>
        public void WalkImmediately() {
            DataContext.ClearAndStopDanceQueue();
            DataContext.SetDefaultDanceMotion(DanceMotionType.MarchStandard, 0f);
        }

        /// <summary>
        /// Each named child must exist, since a missing one makes FindChild return null and reading
        /// .gameObject then throws.
        /// </summary>
        protected override void OnInitialize() {
            torso = new PositionRotationCache(this.transform.FindChild("Torso").gameObject);
            leftHand = new PositionRotationCache(this.transform.FindChild("LeftHand").gameObject);
            rightHand = new PositionRotationCache(this.transform.FindChild("RightHand").gameObject);
            leftFoot = new PositionRotationCache(this.transform.FindChild("LeftFoot").gameObject);
            rightFoot = new PositionRotationCache(this.transform.FindChild("RightFoot").gameObject);
            head = new PositionRotationCache(this.transform.FindChild("Head").gameObject);
            hair = new PositionRotationCache(this.transform.FindChild("Hair").gameObject);
            shadow = new GameObjectPlus(this.transform.Find("Shadow").gameObject);

            // -1 means any model scale or opacity other than -1 is applied on the first Update.
            previousLeftHandScale = -1;
            previousRightHandScale = -1;
            previousLeftHandType = HandType.Fist;
            previousRightHandType = HandType.Fist;
            previousShadowOpacity = -1;

            // Applies sprites at once when the model already has a character. characterIndex stays
            // -1 here, so the first Update finds a mismatch and assigns the same sprites again.
            if (DataContext.CharacterIndex >= 0) {
                leftHand.GameObjectPlus.SetSprite(GetLeftHandSprites(DataContext.LeftHandType));
                rightHand.GameObjectPlus.SetSprite(GetRightHandSprites(DataContext.RightHandType, DataContext.CharacterIndex, DataContext.EmotionType));
                var headSprite = GetCharacterHeadSprites(DataContext.CharacterIndex, DataContext.EmotionType);
                head.GameObjectPlus.SetSprite(headSprite);
                var hairSprite = GetCharacterHairSprites(DataContext.CharacterIndex);
                hair.GameObjectPlus.SetSprite(hairSprite);
                var torsoSprite = GetCharacterBaseSprites(DataContext.CharacterIndex, DataContext.EmotionType);
                torso.GameObjectPlus.SetSprite(torsoSprite);
                DataContext.IsLoaded = true;
            }
        }

        /// <summary>
        /// Each character owns six consecutive slots in DancingAvatars, and the body uses the
        /// first, e.g. character 2 gives slot 12. Character 12 instead picks by emotion: upset
        /// gives 12*6+3 = 75, happy 77, anything else 76.
        /// </summary>
        private Sprite GetCharacterBaseSprites(int characterIndex, EmotionType emotion) {
            var i = characterIndex * 6;
            if (characterIndex == 12) {
                switch (emotion) {
                    case EmotionType.Upset:
                        i += 3;
                        break;
                    case EmotionType.Happy:
                        i += 5;
                        break;
                    default:
                        i += 4;
                        break;
                }
            }
            return Atlases.Instance.DancingAvatars[i];
        }

        /// <summary>
        /// The head starts at slot 4 of the character's block and moves to 3 when upset or 5 when
        /// happy, e.g. character 2 happy gives 2*6+4+1 = 17. Characters 1 and 3 always use slot 4.
        /// For character 12, these are the same slots as its body.
        /// </summary>
        private Sprite GetCharacterHeadSprites(int characterIndex, EmotionType emotionType) {
            var i = characterIndex * 6 + 4;
            if (characterIndex != 1 && characterIndex != 3) {
                switch (emotionType) {
                    case EmotionType.Upset:
                        i -= 1;
                        break;
                    case EmotionType.Happy:
                        i += 1;
                        break;
                }
            }
            return Atlases.Instance.DancingAvatars[i];
        }

        /// <summary>
        /// Hair is slot 2 of the block regardless of emotion, e.g. character 3 gives 20.
        /// </summary>
        private Sprite GetCharacterHairSprites(int characterIndex) {
            var i = characterIndex * 6 + 2;
            return Atlases.Instance.DancingAvatars[i];
        }

        /// <summary>
        /// Right hand sprites come from the shared DancingAvatarsCommon atlas. Right hands use even
        /// slots 4 to 24 next to the left hand's odd slots.
        /// </summary>
        private Sprite GetRightHandSprites(HandType handType, int characterIndex, EmotionType emotionType) {
            int i;
            switch (handType) {
                case HandType.Standard:
                    i = 4;
                    break;
                case HandType.ClapDownInner:
                    i = 6;
                    break;
                case HandType.ClapDownOuter:
                    i = 8;
                    break;
                case HandType.UnhappyPhone:
                    i = 14;
                    break;
                case HandType.MatchPoint:
                    i = 18;
                    break;
                case HandType.HappyPhone:
                    i = 22;
                    break;
                case HandType.SausagePoint:
                    i = 24;
                    break;
                // Any other value, such as Fist, lands here and throws ArgumentException.
                default:
                    throw new ArgumentException("No resource matching HandType: " + handType);
            }
            return Atlases.Instance.DancingAvatarsCommon[i];
        }

        /// <summary>
        /// Left hands use odd slots 3 to 23.
        /// </summary>
        private Sprite GetLeftHandSprites(HandType handType) {
            int i;
            switch (handType) {
                case HandType.Standard:
                    i = 3;
                    break;
                case HandType.ClapDownInner:
                    i = 5;
                    break;
                case HandType.ClapDownOuter:
                    i = 7;
                    break;
                case HandType.UnhappyPhone:
                    i = 13;
                    break;
                case HandType.MatchPoint:
                    i = 17;
                    break;
                case HandType.HappyPhone:
                    i = 21;
                    break;
                case HandType.SausagePoint:
                    i = 23;
                    break;
                // As in the right-hand lookup, each case sits one below the right hand's slot,
                // e.g. MatchPoint gives 17 here and 18 there.
                default:
                    throw new ArgumentException("No resource matching HandType: " + handType);
            }
            return Atlases.Instance.DancingAvatarsCommon[i];
        }
    }
}
