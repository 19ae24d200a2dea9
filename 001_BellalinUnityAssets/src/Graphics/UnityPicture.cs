/*
 * Holds a fixed RGBA pixel buffer and turns it into a Unity sprite the first time Sprite is read,
 * flipping its rows vertically in place beforehand. YFlip is public and static, and other code
 * also uses it to reorder rows before loading bytes into a texture. NeedsRefreshedSinceLastQuery
 * always returns false.
 */
using Bellalin.Common.Models.Network.Graphics;
using UnityEngine;

namespace Bellalin.Unity.Assets.Graphics
{
    public class UnityPicture : IUnityPicture
    {
        public UnityPicture(uint id, uint width, uint height, byte[] rgba)
        {
            Id = id;
            this.width = width;
            this.height = height;
            this.rgba = rgba;
        }

        public uint Id { get; private set; }

        public Sprite Sprite
        {
            get
            {
                if (null == sprite)
                {
                    // YFlip changes the caller's rgba array in place, and the sprite is cached
                    // afterwards, so the flip runs only once. Unity's raw texture data starts at
                    // the bottom row.
                    YFlip(width, height, rgba);
                    var texture2D = new Texture2D((int) width, (int) height, TextureFormat.RGBA32, false);
                    texture2D.LoadRawTextureData(rgba);
                    texture2D.Apply();
                    // The rect covers the whole texture, and Vector2.one*0.5 puts the pivot at its
                    // centre.
                    var s = Sprite.Create(texture2D, Rect.MinMaxRect(0.0F, 0.0f, width, height), Vector2.one*0.5f);
                    sprite = s;
                }
                return sprite;
            }
        }

        /// <summary>
        /// Swaps row i with row height-1-i for each i below height/2, so an odd middle row stays
        /// put. A row is 4*width bytes, one byte per RGBA channel. For example, width 2 and height
        /// 3 give lineLength 8 and halfHeight 1, so bytes 0-7 swap with bytes 16-23 and bytes 8-15
        /// stay unchanged.
        /// </summary>
        public static void YFlip(uint width, uint height, byte[] rgba)
        {
            var halfHeight = height/2;
            var lineLength = sizeof (uint)*width;
            var storageLine = new byte[lineLength];
            for (uint i = 0; i < halfHeight; ++i)
            {
                uint lineToSwap1 = i*lineLength;
                uint lineToSwap2 = 0u;
                var sourceArray = rgba;
                var destinationArray = storageLine;
                var length = lineLength;
                // Step 0 copies row i into storageLine, step 1 copies row height-i-1 over row i,
                // and step 2 copies storageLine into row height-i-1.
                for (var step = 0; step < 3; ++step)
                {
                    if (step == 1)
                    {
                        lineToSwap2 = lineToSwap1;
                        lineToSwap1 = (height - i - 1)*lineLength;
                        sourceArray = rgba;
                        destinationArray = rgba;
                    }
                    else if (step == 2)
                    {
                        lineToSwap2 = lineToSwap1;
                        lineToSwap1 = 0u;
                        destinationArray = rgba;
                        sourceArray = storageLine;
                    }
                    for (var k = 0; k < length; ++k)
                    {
                        destinationArray[lineToSwap2 + k] = sourceArray[lineToSwap1 + k];
                    }
                }
            }
        }

        #region Internal

        public bool NeedsRefreshedSinceLastQuery()
        {
            return false;
        }

        private readonly uint width;
        private readonly uint height;
        private readonly byte[] rgba;
        private Sprite sprite;

        #endregion
    }
}
