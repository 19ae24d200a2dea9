namespace Bellalin.Common.Models.Replays
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Writes one frame's palette indices as GIF image data: the minimum code size, then the
    /// variable-width LZW codes packed from the lowest bit up, in sub-blocks of at most 255 bytes,
    /// then the empty block that ends the data.
    /// </summary>
    public class LZWEncoder
    {
        private const int MaxCodeSize = 12;

        private readonly byte[] pixels;
        private readonly int pixelCount;
        private readonly int initialCodeSize;
        private readonly byte[] block = new byte[255];
        private Stream output;
        private int blockLength;
        private int bitBuffer;
        private int bitCount;
        private int codeSize;
        private int nextCode;

        public LZWEncoder(int width, int height, byte[] pixels, int colorDepth)
        {
            this.pixels = pixels;
            this.pixelCount = width * height;
            this.initialCodeSize = Math.Max(2, colorDepth);
        }

        public void Encode(Stream os)
        {
            this.output = os;
            os.WriteByte((byte)this.initialCodeSize);
            int clearCode = 1 << this.initialCodeSize;
            int endCode = clearCode + 1;
            var codes = new Dictionary<int, int>();
            this.codeSize = this.initialCodeSize + 1;
            this.nextCode = endCode + 1;
            this.WriteCode(clearCode);

            int prefix = -1;
            for (int i = 0; i < this.pixelCount; i++)
            {
                int pixel = this.pixels[i];
                if (prefix < 0)
                {
                    prefix = pixel;
                    continue;
                }

                // A string is known by the code of its prefix and its last index.
                int key = (prefix << 8) | pixel;
                int code;
                if (codes.TryGetValue(key, out code))
                {
                    prefix = code;
                    continue;
                }

                this.WriteCode(prefix);
                if (this.nextCode < (1 << MaxCodeSize))
                {
                    codes[key] = this.nextCode++;
                }
                else
                {
                    // The table is full: start a new one, and tell the reader to do the same.
                    this.WriteCode(clearCode);
                    codes.Clear();
                    this.codeSize = this.initialCodeSize + 1;
                    this.nextCode = endCode + 1;
                }

                prefix = pixel;
            }

            if (prefix >= 0)
            {
                this.WriteCode(prefix);
            }

            this.WriteCode(endCode);
            if (this.bitCount > 0)
            {
                this.WriteByte((byte)this.bitBuffer);
            }

            this.FlushBlock();
            os.WriteByte(0);
        }

        private void WriteCode(int code)
        {
            this.bitBuffer |= code << this.bitCount;
            this.bitCount += this.codeSize;
            while (this.bitCount >= 8)
            {
                this.WriteByte((byte)this.bitBuffer);
                this.bitBuffer >>= 8;
                this.bitCount -= 8;
            }

            // The reader adds a table entry after each code it reads (one step behind this
            // writer), and widens its codes once that entry no longer fits.
            if (this.nextCode >= (1 << this.codeSize) && this.codeSize < MaxCodeSize)
            {
                this.codeSize++;
            }
        }

        private void WriteByte(byte value)
        {
            this.block[this.blockLength++] = value;
            if (this.blockLength == this.block.Length)
            {
                this.FlushBlock();
            }
        }

        private void FlushBlock()
        {
            if (this.blockLength > 0)
            {
                this.output.WriteByte((byte)this.blockLength);
                this.output.Write(this.block, 0, this.blockLength);
                this.blockLength = 0;
            }
        }
    }
}
