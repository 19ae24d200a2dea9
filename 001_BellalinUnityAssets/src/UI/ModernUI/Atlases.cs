/*
 * Holds sprite references assigned in the Unity inspector and exposes them through a lazily found
 * scene-wide instance, so UI code such as the difficulty button can read sprites like
 * Atlases.Instance.Star without holding its own references. The instance is located by GameObject
 * name on first use and cached in a static field, and ExecuteInEditMode makes the component run in
 * the editor as well as in play mode.
 */
using Bellalin.Common.Models.Utilities;
using UnityEngine;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    [ExecuteInEditMode]
    [AddComponentMenu("Atlases")]
    public class Atlases : MonoBehaviour
    {
        #region Fields
        /// <summary>
        /// Cached result of the scene lookup, shared by every caller of Instance and looked up
        /// again whenever it compares equal to null, which for Unity objects includes a destroyed
        /// component.
        /// </summary>
        private static Atlases instance;

        public Sprite Checkbox;
        public Sprite CheckboxChecked;

        public Sprite ModifierShotBlockers;
        public Sprite ModifierRepeatedColorLock;
        public Sprite ModifierSprouts;
        public Sprite ModifierStaggeredBlockLock;
        public Sprite ModifierColumnFlip;
        public Sprite ModifierSecondShotPassThrough;
        public Sprite ModifierNoRepeatedColumns3;
        public Sprite ModifierRowShift;
        public Sprite ModifierWildcards;
        public Sprite ModifierFloatingBlockers;
        public Sprite ModifierDoubleShot;
        public Sprite ModifierMaxModifiers;
        public Sprite ModifierEnabled;
        public Sprite ModifierDisabled;
        public Sprite ModifierRandom;
        public Sprite ModifierLocked;
        public Sprite ModifierIncompatible;

        public Sprite Star;
        public Sprite StarEmpty;

        public Sprite HorizontalArrow;
        public Sprite RegularSelected;
        public Sprite CellSelected;

        public Sprite[] MedalSprites;
        public Sprite[] ChallengeIconSprites;
        public Sprite[] ChallengeBackgroundSprites;
        public Sprite[] ChallengeBaseSprites;

        public Sprite[] NormalPlatforms;
        public Sprite[] ClearedPlatforms;
        public Sprite[] PlatformDecorations;
        public Sprite[] PlatformConnectors;

        public Sprite[] CountdownBlocks;
        public Sprite[] BoardFrames;
        public Sprite[] MarathonBoardFrames;
        public Sprite BoardFrameBackground;
        public Sprite MarathonBoardFrameBackground;
        public Sprite[] BoardShadows;

        public Sprite[] DancingAvatarsCommon;
        public Sprite[] DancingAvatars;
        public Sprite[] Pedestals;
        public Sprite[] Foregrounds;
        public Sprite[] Speakers;
        public Sprite[] AvatarSelectBackgrounds;
        public Sprite[] AvatarSelectCharactersDisabled;
        public Sprite[] AvatarSelectCharacters;
        public Sprite[] FlagSprites;
        
        public Sprite SpecialSprite;

        public Sprite Infinipuzzle3Sprite;
        public Sprite Infinipuzzle4Sprite;
        public Sprite Infinipuzzle12Sprite;
        public Sprite Infinipuzzle3ClearedSprite;
        public Sprite Infinipuzzle4ClearedSprite;
        public Sprite Infinipuzzle12ClearedSprite;
        public Sprite PracticePuzzleSprite;

        public Sprite[] AfterImages;
        public Sprite[] StandardParticles;
        public Sprite[] BlockFaces;
        #endregion

        #region Properties
        public static Atlases Instance
        {
            get
            {
                if (instance == null)
                {
                    // GameObject.Find only returns active objects, so an active object named
                    // "Atlases" carrying this component must be in the scene, or the chained
                    // GetComponent call throws.
                    instance = GameObject.Find("Atlases").GetComponent<Atlases>();
                }

                return instance;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Draws an index from the shared random helper between 0 and BlockFaces.Length and returns
        /// the face at that index, so BlockFaces must be filled in the inspector before this is
        /// called.
        /// </summary>
        public Sprite GetRandomBlockFace()
        {
            var i = RandomHelper.SharedRandom.Next(0, BlockFaces.Length);
            return BlockFaces[i];
        }
        #endregion
    }
}
