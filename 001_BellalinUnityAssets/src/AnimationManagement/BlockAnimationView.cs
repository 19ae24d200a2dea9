/*
 * Holds one block's animation settings (sprite sets, a colour string, a timing range) and gives
 * each instance a sequential ID from a static counter. It also offers helpers for a set of
 * colour-named "segmented" sprites. ProcessSegmentedWildcard collects matching sprites into a
 * list, and Compare can sort that list. ValidateSegmentedWildcard then checks the list against a
 * fixed sequence of sixteen names, which is the same order Compare ranks them in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.AnimationManagement
{
    public class BlockAnimationView : MonoBehaviour, IComparer<Sprite>
    {
        /// <summary>
        /// The static counter is read and then incremented as each instance is built, so the first
        /// view gets 0, the next 1, and so on.
        /// </summary>
        private int id = sharedIDs++;
        public int GetID()
        {
            return id;
        }

        public string Color;

        public int NumberOfAlternatives;

        public float MinSecondsBetweenAnimationStates;
        public float MaxSecondsBetweenAnimationStates;
        public Sprite[] IdleTextures;
        public Sprite[] Alt1Textures;
        public Sprite[] Alt2Textures;
        public Sprite[] Alt3Textures;
        public Sprite DeadTexture;
        public Sprite FailTexture;
        private static int sharedIDs = 0;

        /// <summary>
        /// Only sprites whose lowercased name exactly equals one of the sixteen colour names are
        /// added. Null sprites and any other names are skipped without error.
        /// </summary>
        private void ProcessSegmentedWildcard(List<Sprite> results, Sprite sprite)
        {
            if(sprite == null)
            {
                return;
            }

            switch (sprite.name.ToLower())
            {
                case "blue":
                case "bluegreen":
                case "green":
                case "red":
                case "redblue":
                case "redbluegreen":
                case "redgreen":
                case "redyellow":
                case "redyellowblue":
                case "redyellowbluegreen":
                case "redyellowgreen":
                case "yellow":
                case "yellowblue":
                case "yellowbluegreen":
                case "yellowgreen":
                case "grey":
                    results.Add(sprite);
                    break;
                default:
                    break;
            }
        }

        private void ValidateSegmentedWildcard(List<Sprite> sprites)
        {
            var required = new string[] {
            "blue", 
            "bluegreen", 
            "green", 
            "red", 
            "redblue", 
            "redbluegreen", 
            "redgreen", 
            "redyellow", 
            "redyellowblue", 
            "redyellowbluegreen", 
            "redyellowgreen", 
            "yellow", 
            "yellowblue", 
            "yellowbluegreen", 
            "yellowgreen",
            "grey"
            };

            // A count other than sixteen throws before any names are compared.
            if (required.Length != sprites.Count)
            {
                throw new Exception(string.Format("Unexpected number of segmented sprites. Expected: {0}. Observed: {1}", required.Length, sprites.Count));
            }

            for (var i = 0; i < required.Length; i++)
            {
                // Contains is used rather than equality, so a name only has to include the
                // required text at that position. For example, "RedBlue" at index 3 passes the
                // "red" check.
                if (!sprites[i].name.ToLower().Contains(required[i]))
                {
                    throw new Exception(string.Format("Segmented sprites are not in expected order. Expected: {0}. Observed: {1}", required[i], sprites[i]));
                }
            }
        }

        /// <summary>
        /// Parses the last numberSize characters as a 1-based number and returns it 0-based. For
        /// example, "idle07" with size 2 parses "07" and returns 6.
        /// </summary>
        private int GetIndexFrom(string name, int numberSize)
        {
            var numberName = name.Substring(name.Length - numberSize, numberSize);
            return int.Parse(numberName) - 1;
        }

        /// <summary>
        /// Returns a negative value when x ranks before y, and zero when both names map to the same
        /// rank.
        /// </summary>
        public int Compare(Sprite x, Sprite y)
        {
            return SpriteNameToInt(x) - SpriteNameToInt(y);
        }
        
        private int SpriteNameToInt(Sprite s)
        {
            switch (s.name.ToLower())
            {
                    case "blue": return 0;
                    case "bluegreen": return 1;
                    case "green": return 2;
                    case "red": return 3;
                    case "redblue": return 4;
                    case "redbluegreen": return 5;
                    case "redgreen": return 6;
                    case "redyellow": return 7;
                    case "redyellowblue": return 8;
                    case "redyellowbluegreen": return 9;
                    case "redyellowgreen": return 10;
                    case "yellow": return 11;
                    case "yellowblue": return 12;
                    case "yellowbluegreen": return 13;
            }

            // Any name not listed above ranks 14, so all such names compare as equal to each
            // other.
            return 14;
        }
    }
}
