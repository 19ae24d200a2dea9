/*
 * Holds a character's sprites as serialized public fields; CharacterAnimationAssistant reads
 * ShootingFrames to animate a shot.
 */
using UnityEngine;

namespace Bellalin.Unity.Assets.AnimationManagement
{
    public class CharacterAnimationView : MonoBehaviour
    {
        public Sprite RightFootSprite;
        public Sprite LeftFootSprite;
        public Sprite RightHandSprite;
        public Sprite LeftHandSprite;
        public Sprite[] ShootingFrames;
        public Sprite ShadowSprite;
        public Sprite[] CharacterBaseFrames;
    }
}
