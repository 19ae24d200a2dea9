/*
 * Shows the winning avatar and an animated hand at the left or right edge of the screen, driven
 * every frame by the IWinner model. OnInitialize preloads the fist sprites and works out the two
 * side anchors from the camera. Update reapplies the position and offset each frame. When the
 * model becomes visible, Update starts async loads for the body and hand sprites, then applies
 * them once both finish. After applying, it clears the requests, sets the model's IsLoaded, and
 * starts the AnimateHand coroutine. Sprite names come from two switch methods keyed by avatar or
 * hand type and side.
 */
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Tweens.Easings;
using System;
using System.Collections;
using UnityEngine;



namespace Bellalin.Unity.Assets.Matches
{
    public class WinnerView : ViewBase<IWinner>
    {
        public SpriteRenderer WinnerSprite;
	    public SpriteRenderer RightHandSprite;
	    public SpriteRenderer LeftHandSprite;
	    public SpriteRenderer RightHandFrontSprite;
	    public SpriteRenderer LeftHandFrontSprite;

        /// <summary>
        /// Holds the avatar type read from the model when loading starts, so later model changes
        /// don't affect this load.
        /// </summary>
        private AvatarType? avatarType;
        private GameObject avatar;
        private Vector3 leftSide;
        private Vector3 rightSide;

        private bool isLeftAligned;
        private float xOffset;
        private float yOffset;

        /// <summary>
        /// The body and hand requests are non-null only while a load is pending. Update applies the
        /// sprites only when both are done, then sets both requests back to null.
        /// </summary>
        private AsyncResource bodyRequest;
        private bool shouldInvertSprite;
	    private AsyncResource handRequest;

        /// <summary>
        /// Holds the last visibility seen, so loads start only on the frame the model turns
        /// visible.
        /// </summary>
        private bool isVisible;



        public void Update()
        {
            // Both of these guys needs to be here so they get called in the update loop.
            // Yes they get called more than needed, but that is cheaper than dealing with the multiplayer logic to try and
            // only call these once per initialization.
            this.UpdatePosition(isFirstRun:false);
            this.UpdateOffset();

            // The sprite's active state follows the model every frame, even while its sprites are
            // still loading.
            this.WinnerSprite.gameObject.SetActive(this.DataContext.IsVisible);
            if(this.isVisible != this.DataContext.IsVisible)
            {
                this.isVisible = this.DataContext.IsVisible;
                if(this.isVisible)
                {
                    if(this.DataContext.AvatarType != null)
                    {
                        HandType handType = this.DataContext.HandType;
                        this.handRequest = ResourceLoader.LoadResource<Sprite>(this.GetHandSpriteNameFor(handType, this.DataContext.IsLeftAligned), this.GetHandSpritePathFor(handType, this.DataContext.IsLeftAligned), new MultiplayerGameScope(), isPreload:false);
                        // IsLoaded stays false until both sprites are applied below.
                        this.DataContext.IsLoaded = false;

                        this.avatarType = this.DataContext.AvatarType;

                        if(this.avatarType.HasValue)
                        {
                            bool shouldInvert = false;
                            this.bodyRequest = ResourceLoader.LoadResource<Sprite>(this.GetSpriteNameFor(this.avatarType.Value, this.DataContext.IsLeftAligned, out shouldInvert), this.GetSpritePathFor(this.avatarType.Value, this.DataContext.IsLeftAligned), new MultiplayerGameScope(), isPreload:false);
                            this.shouldInvertSprite = shouldInvert;

                            this.DataContext.IsLoaded = false;
                        }
                    }

                    // With no avatar type, any pending body or hand request is dropped, so the
                    // apply step below can't run for this showing.
                    if((this.DataContext.AvatarType == null) && (this.bodyRequest != null))
                    {
                        this.bodyRequest = null;
                        this.handRequest = null;
                    }
                }
            }


            if(this.isVisible)
            {
                // Both requests must exist and be done, so a hand that finishes without a body, or
                // the reverse, waits.
                if((this.bodyRequest != null) && this.bodyRequest.IsDone && (this.handRequest != null) && this.handRequest.IsDone)
                {
                    // Stops any running hand animation before this one starts, so two coroutines
                    // never move the hand at once.
                    this.StopAllCoroutines();

                    this.WinnerSprite.sprite = (Sprite)this.bodyRequest.Asset;
                    this.WinnerSprite.flipX = this.shouldInvertSprite;

                    this.RightHandSprite.sprite = (Sprite)this.handRequest.Asset;
                    // Only the hand on the aligned side is shown. Both hand renderers share the
                    // same sprite.
                    this.RightHandSprite.gameObject.SetActive(!this.DataContext.IsLeftAligned);

                    this.LeftHandSprite.sprite = (Sprite)this.handRequest.Asset;
                    this.LeftHandSprite.gameObject.SetActive(this.DataContext.IsLeftAligned);
                
                    this.DataContext.IsLoaded = true;

                    // Clearing the requests makes this block run once per load instead of every
                    // frame.
                    this.bodyRequest = null;
                    this.handRequest = null;

                    // The hand moves two units outward and two units up. For left alignment, that
                    // is from (2.92, -3) to (4.92, -1).
                    float startX = (this.DataContext.IsLeftAligned) ? 2.92f : -2.92f;
                    float toX = (this.DataContext.IsLeftAligned) ? 4.92f : -4.92f;
                    SpriteRenderer handToAnimate = (this.DataContext.IsLeftAligned) ? this.LeftHandSprite : this.RightHandSprite;
                    this.StartCoroutine(this.AnimateHand(handToAnimate.transform, new Vector3(startX, -3f), new Vector3(toX, -1f)));

                    if(this.isLeftAligned)
                    {
                        AsyncResource leftHandRequest = ResourceLoader.LoadResource<Sprite>(this.GetHandSpriteNameFor(HandType.Fist, isLeft:false), this.GetHandSpritePathFor(HandType.Fist, isLeft:false), new MultiplayerGameScope(), isPreload:false);
                        // The front-hand sprite is assigned only if the request is already done on
                        // this frame. OnInitialize preloads both fist sprites so this check can
                        // pass.
                        if(leftHandRequest.IsDone)
                        {
                            this.LeftHandFrontSprite.sprite = (Sprite)leftHandRequest.Asset;
                        }
                    }
                    else
                    {
                        AsyncResource rightHandRequest = ResourceLoader.LoadResource<Sprite>(this.GetHandSpriteNameFor(HandType.Fist, isLeft:true), this.GetHandSpritePathFor(HandType.Fist, isLeft:true), new MultiplayerGameScope(), isPreload:true);
                        if(rightHandRequest.IsDone)
                        {
                            this.RightHandFrontSprite.sprite = (Sprite)rightHandRequest.Asset;
                        }
                    }
                }
            }
            else
            {
                if(this.bodyRequest != null)
                {
                    this.bodyRequest = null;
                    this.handRequest = null;
                }
            }
        }

        private IEnumerator AnimateHand(Transform handToAnimate, Vector3 startPosition, Vector3 toPosition)
        {
            Vector3 position = startPosition;
            // Puts the hand at its start position before the 0.1 second pause, so it never shows
            // at a stale spot.
            handToAnimate.localPosition = position;

            yield return new WaitForSeconds(0.1f);

            Vector3 delta = toPosition - startPosition;
            float runtime = 0.5f;
            float t = 0;
            while(t < runtime)
            {
                // For 0.5 seconds, scales delta by the BackOut eased value for the elapsed time t.
                position = startPosition + ElasticEasing.BackOut(0, 1, runtime, t) * delta;
                handToAnimate.localPosition = position;

                yield return null;

                t += Time.deltaTime;
            }

            // Snaps to the exact end point, because t advances by frame time and seldom lands on
            // runtime exactly.
            handToAnimate.localPosition = toPosition;
        }



        protected override void OnInitialize()
	    {
            // In portrait mode the winner view is turned off and nothing else is set up.
            if(Layout.LayoutManager.Instance.IsInPortraitMode())
            {
                this.gameObject.SetActive(false);

                return;
            }

            ResourceLoader.LoadResource<Sprite>(this.GetHandSpriteNameFor(HandType.Fist, isLeft:true), this.GetHandSpritePathFor(HandType.Fist, isLeft:true), new MultiplayerGameScope(), isPreload:true);
            ResourceLoader.LoadResource<Sprite>(this.GetHandSpriteNameFor(HandType.Fist, isLeft:false), this.GetHandSpritePathFor(HandType.Fist, isLeft:false), new MultiplayerGameScope(), isPreload:true);



            // Converts the screen's (0, 0) corner and the opposite corner at the layout's width
            // and height to world space.
            Vector3 topLeft = Camera.main.ScreenToWorldPoint(new Vector2(0, 0));
    		Vector3 bottomRight = Camera.main.ScreenToWorldPoint(new Vector2(Layout.LayoutManager.Instance.Width, Layout.LayoutManager.Instance.Height));
            // Each anchor is 3 units in from its side edge and 4 units up from the y of the (0, 0)
            // corner.
            this.leftSide = new Vector3(topLeft.x, topLeft.y) + new Vector3(3.0f, 4);
            this.rightSide = new Vector3(bottomRight.x, topLeft.y) + new Vector3(-3.0f, 4);
            
            // Forces the first placement, because isLeftAligned starts out false and might already
            // match the model.
            this.UpdatePosition(isFirstRun:true);
	    }

        private void UpdatePosition(bool isFirstRun)
        {
            // Moves the sprite only when the alignment changes or on the first run, so the check
            // in Update stays cheap.
            if((this.isLeftAligned != this.DataContext.IsLeftAligned) || isFirstRun)
            {
                this.isLeftAligned = this.DataContext.IsLeftAligned;

                if(this.isLeftAligned)
                {
                    this.WinnerSprite.transform.localPosition = this.leftSide;
                }
                else
                {
                    this.WinnerSprite.transform.localPosition = this.rightSide;
                }
            }
        }

        private void UpdateOffset()
        {
            // Writes the transform only when an offset changes. Both fields start at 0, so a model
            // offset of (0, 0) never triggers a write.
            if((this.xOffset != this.DataContext.XOffset) || (this.yOffset != this.DataContext.YOffset))
            {
                this.xOffset = this.DataContext.XOffset;
                this.yOffset = this.DataContext.YOffset;

                Vector3 position = this.transform.localPosition;
                position.x = this.xOffset;
                position.y = this.yOffset;

                this.transform.localPosition = position;
            }
        }



        private string GetHandSpritePathFor(HandType handType, bool isLeft)
        {
            // Hand sprites sit in the same folder as the winner sprites. For example, Fist on the
            // left gives "AvatarSpecific/Winners/hand_left_fist".
            string fileFormat = "AvatarSpecific/Winners/{0}";
            string spriteName = this.GetHandSpriteNameFor(handType, isLeft);

            return string.Format(fileFormat, spriteName);
        }

        private string GetHandSpriteNameFor(HandType handType, bool isLeft)
        {
            string spriteName;
            switch(handType)
            {
                case HandType.Jazz:
                {
                    spriteName = (isLeft) ? "hand_left_jazz" : "hand_right_jazz";
                    break;
                }
                case HandType.Peace:
                {
                    spriteName = (isLeft) ? "hand_left_peace" : "hand_right_peace";
                    break;
                }
                case HandType.PointFront:
                {
                    spriteName = (isLeft) ? "hand_left_point_front" : "hand_right_point_front";
                    break;
                }
                case HandType.Flat:
                {
                    spriteName = (isLeft) ? "hand_left_flat" : "hand_right_flat";
                    break;
                }

                case HandType.Fist:
                {
                    spriteName = (isLeft) ? "hand_left_fist" : "hand_right_fist";
                    break;
                }
                case HandType.Punch:
                {
                    spriteName = (isLeft) ? "hand_left_punch" : "hand_right_punch";
                    break;
                }

                default:
                {
                    // Any hand type not listed falls back to the point-front sprite.
                    spriteName = (isLeft) ? "hand_left_point_front" : "hand_right_point_front";
                    break;
                }
            }

            return spriteName; 
        }

        private string GetSpriteNameFor(AvatarType avatarType, bool isLeft, out bool shouldInvert)
        {
            // Avatars with separate art per side never flip. Avatars with a single "_right" sprite
            // flip it whenever isLeft is false.
            shouldInvert = false;

            string spriteName;
            switch(avatarType)
            {
                case AvatarType.GoblinKing:
                {
                    // Left alignment selects the "_right" sprite and right alignment selects
                    // "_left".
                    spriteName = (isLeft) ? "goblin_right" : "goblin_left";
                    break;
                }
                case AvatarType.LichKing:
                {
                    spriteName = (isLeft) ? "skull_right" : "skull_left";
                    break;
                }
                case AvatarType.JungleKing:
                {
                    // For example, JungleKing with isLeft false gives "jungle_right" and
                    // shouldInvert true.
                    spriteName = "jungle_right";
                    shouldInvert = !isLeft;
                    break;
                }
                case AvatarType.SausageKing:
                {
                    spriteName = (isLeft) ? "sausage_right" : "sausage_left";
                    break;
                }
                case AvatarType.QueenBee:
                {
                    spriteName = (isLeft) ? "bee_right" : "bee_left";
                    break;
                }
                case AvatarType.QueenOfTheNile:
                {
                    spriteName = "nile_right";
                    shouldInvert = !isLeft;
                    break;
                }
                case AvatarType.SeaQueen:
                {
                    spriteName = (isLeft) ? "sea_right" : "sea_left";
                    break;
                }
                case AvatarType.SnowQueen:
                {
                    spriteName = "snow_right";
                    shouldInvert = !isLeft;
                    break;
                }
                case AvatarType.DancingQueen:
                {
                    spriteName = (isLeft) ? "dancing_right" : "dancing_left";
                    break;
                }
                case AvatarType.HomecomingKing:
                {
                    spriteName = "prom_right";
                    shouldInvert = !isLeft;
                    break;
                }
                case AvatarType.QueenOfHearts:
                {
                    spriteName = "heart_right";
                    shouldInvert = !isLeft;
                    break;
                }
                case AvatarType.TheKing:
                {
                    spriteName = "elvis_right";
                    shouldInvert = !isLeft;
                    break;
                }
                case AvatarType.GrayBlob:
                {
                    // GrayBlob uses one sprite for both sides and is never flipped.
                    spriteName = "gray_blob";                    
                    break;
                }
                default:
                {
                    // An avatar type without a case throws here. The Update load call passes on
                    // any such exception.
                    throw new ArgumentException("Cannot convert AvatarType to winning sprite: " + avatarType);
                }
            }

            return spriteName;
        }
        private string GetSpritePathFor(AvatarType avatarType, bool isLeft)
        {
            bool shouldInvert;
            string fileFormat = "AvatarSpecific/Winners/{0}";
            // The flip flag is thrown away here. Only the name matters for the path, such as
            // "AvatarSpecific/Winners/goblin_left".
            string spriteName = this.GetSpriteNameFor(avatarType, isLeft, out shouldInvert);

            return string.Format(fileFormat, spriteName);
        }
    }
}
