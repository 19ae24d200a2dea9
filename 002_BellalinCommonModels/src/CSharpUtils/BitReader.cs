using System;
using System.IO;

namespace CSharpUtils
{
    /// <summary>
    /// Reads a stream bit by bit: bytes in order, each byte from its lowest bit up. A value of n
    /// bits comes least significant bit first, so bit offset k is bit k % 8 of byte k / 8.
    /// </summary>
    public class BitReader
    {
        private readonly Stream stream;
        private int currentByte;
        private int bitsLeft;

        public BitReader(Stream stream)
            : this(stream, 0)
        {
        }

        /// <summary>
        /// Starts bitOffset bits past the stream's current position.
        /// </summary>
        public BitReader(Stream stream, int bitOffset)
        {
            this.stream = stream;
            this.stream.Seek(bitOffset / 8, SeekOrigin.Current);
            for (int i = 0; i < bitOffset % 8; i++)
            {
                this.ReadBit();
            }
        }

        protected Stream Stream
        {
            get { return this.stream; }
        }

        public bool ReadBit()
        {
            if (this.bitsLeft == 0)
            {
                this.currentByte = this.stream.ReadByte();
                if (this.currentByte < 0)
                {
                    throw new EndOfStreamException();
                }

                this.bitsLeft = 8;
            }

            bool bit = (this.currentByte & 1) != 0;
            this.currentByte >>= 1;
            this.bitsLeft--;
            return bit;
        }

        public int ReadLSB(int numberOfBits)
        {
            int value = 0;
            for (int i = 0; i < numberOfBits; i++)
            {
                if (this.ReadBit())
                {
                    value |= 1 << i;
                }
            }

            return value;
        }
    }

    /// <summary>
    /// Reads what SaveFileBitWriter wrote, in the same bit order as BitReader. Disposing it closes
    /// the stream.
    /// </summary>
    public class SaveFileBitReader : BitReader, IDisposable
    {
        public SaveFileBitReader(Stream stream)
            : base(stream)
        {
        }

        public bool ReadBool()
        {
            return this.ReadBit();
        }

        public uint ReadUInt(int numberOfBits)
        {
            return (uint)this.ReadLSB(numberOfBits);
        }

        public void Dispose()
        {
            this.Stream.Dispose();
        }
    }

    /// <summary>
    /// Writes bits in BitReader's order: each byte filled from its lowest bit up, values least
    /// significant bit first. A byte reaches the stream once full or on Align.
    /// </summary>
    public class SaveFileBitWriter : IDisposable
    {
        private readonly Stream stream;
        private int currentByte;
        private int bitsUsed;

        public SaveFileBitWriter(Stream stream)
        {
            this.stream = stream;
        }

        public void WriteBit(bool bit)
        {
            if (bit)
            {
                this.currentByte |= 1 << this.bitsUsed;
            }

            if (++this.bitsUsed == 8)
            {
                this.stream.WriteByte((byte)this.currentByte);
                this.currentByte = 0;
                this.bitsUsed = 0;
            }
        }

        public void WriteBool(bool value)
        {
            this.WriteBit(value);
        }

        public void WriteLSB(int value, int numberOfBits)
        {
            for (int i = 0; i < numberOfBits; i++)
            {
                this.WriteBit(((value >> i) & 1) != 0);
            }
        }

        public void WriteUInt(uint value, int numberOfBits)
        {
            this.WriteLSB((int)value, numberOfBits);
        }

        /// <summary>
        /// Pads the last byte with zero bits and writes it.
        /// </summary>
        public void Align()
        {
            while (this.bitsUsed != 0)
            {
                this.WriteBit(false);
            }
        }

        /// <summary>
        /// Writes any partial byte, then closes the stream.
        /// </summary>
        public void Dispose()
        {
            this.Align();
            this.stream.Dispose();
        }
    }
}
