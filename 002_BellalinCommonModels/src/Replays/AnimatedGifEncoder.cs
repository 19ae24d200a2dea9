/*
 * Builds an animated GIF in a MemoryStream from RGB frames. The constructor writes the GIF89a
 * header and keeps the caller's frame list. ProcessFrames then copies those frames into a ring of
 * at most MaxFrames, and Finish renders the ring from oldest to newest and appends the trailer
 * byte. The screen descriptor, palette and loop block are written only before the first frame.
 * That first frame also fixes the palette, and later frames mark nearly unchanged pixels
 * transparent so the earlier image shows through.
 */
namespace Bellalin.Common.Models.Replays {
    using Bellalin.Common.Models.Resources;
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class AnimatedGifEncoder {
        // Fields
        protected byte[] colorTab;
        protected int colorDepth;
        protected int delay;
        protected TumbleColor32[] currentFramePixels;
        protected bool firstFrame;
        protected MemoryStream fs;
        protected int height;
        private List<TumbleColor32[]> frames;
        protected byte[] indexedPixels;
        public const int MaxFrames = 120;
        private int newestFrame;
        protected NeuQuant nq;
        protected int palSize;
        protected byte[] pixels;
        private List<TumbleColor32[]> pendingFrames;
        protected int repeat;
        protected int sample;
        protected bool sizeSet;
        protected bool[] usedEntry;
        protected byte[] visiblePixels;
        protected int width;

        // Methods
        public AnimatedGifEncoder(int width, int height, int ms, List<TumbleColor32[]> frames) {
            this.firstFrame = true;
            this.fs = new MemoryStream();
            this.sample = 10;
            this.usedEntry = new bool[0x100];
            this.frames = new List<TumbleColor32[]>(MaxFrames);
            this.pendingFrames = new List<TumbleColor32[]>(MaxFrames);
            this.width = width;
            this.height = height;
            this.sizeSet = true;
            this.SetDelay(ms);
            this.WriteString("GIF89a");
            this.newestFrame = -1;
            // pendingFrames now refers to the caller's list, so ProcessFrames empties that list
            // too.
            this.pendingFrames = frames;
        }

        private void AddFrame(TumbleColor32[] frame) {
            // Wraps to slot 0 after slot 119, so the 121st frame overwrites the first; until the
            // ring fills, the new slot equals Count and the frame is appended.
            if (this.newestFrame < (MaxFrames - 1))
            {
                this.newestFrame++;
            }
            else
            {
                this.newestFrame = 0;
            }
            if (this.frames.Count > this.newestFrame)
            {
                this.frames[this.newestFrame] = frame;
            }
            else
            {
                this.frames.Add(frame);
            }
        }

        #region TSIGNORE
        public MemoryStream Finish() {
            // Rendering starts at the slot after the newest, which holds the oldest frame. With
            // 120 frames and newestFrame 4 it runs 5 to 119, then 0 to 4, and stops on returning
            // to 5. With no frames, maxframes is 0 and the modulo throws DivideByZeroException, so
            // ProcessFrames must first add at least one frame.
            int maxframes = Math.Min(MaxFrames, this.frames.Count);
            int framenumber = ((this.newestFrame + 1) + maxframes) % maxframes;
            do {
                TumbleColor32[] recordframe = this.frames[framenumber];
                this.RenderFrame(recordframe);
                framenumber = ((framenumber + 1) + maxframes) % maxframes;
            } while (framenumber != ((this.newestFrame + 1) % maxframes));
            this.fs.WriteByte(0x3b);
            return this.fs;
        }
        #endregion
        #region TSIGNORE
        public void ProcessFrames() {
            for (int i = 0; i < this.pendingFrames.Count; i++) {
                this.AddFrame(this.pendingFrames[i]);
            }
            this.pendingFrames.Clear();
        }
        #endregion
        #region TSIGNORE
        private void RenderFrame(TumbleColor32[] frame) {
            if (!this.sizeSet) {
                throw new InvalidOperationException("Cannot create gif without specifying texture size");
            }
            this.currentFramePixels = frame;
            this.GetImagePixels();
            this.AnalyzePixels();
            // These blocks follow AnalyzePixels because the palette and palSize they write are
            // computed there.
            if (this.firstFrame) {
                this.WriteLSD();
                this.WritePalette();
                if (this.repeat >= 0) {
                    this.WriteNetscapeExt();
                }
            }
            this.WriteGraphicCtrlExt();
            this.WriteImageDesc();
            this.WritePixels();
            this.firstFrame = false;
        }
        #endregion
        #region TSIGNORE
        public void SetDelay(int ms) {
            // GIF delays count hundredths of a second, so 33 ms becomes 3.3 and rounds to 3.
            this.delay = (int)Math.Round((double)(ms / 10f));
        }
        #endregion

        #region
        private void AnalyzePixels() {
            if (this.firstFrame) {
                // The quantizer learns only from the first frame, and every later frame is mapped
                // onto that same palette.
                this.nq = new NeuQuant(this.pixels, this.pixels.Length, this.sample);
                this.colorTab = this.nq.Process();
                this.visiblePixels = new byte[this.pixels.Length];
            }
            int bytesperpixel = this.pixels.Length / 3;
            this.indexedPixels = new byte[bytesperpixel];
            for (int i = 0; i < bytesperpixel; i++) {
                int offset = i * 3;
                int r = offset + 1;
                int b = r + 1;
                // A pixel counts as changed when any channel differs by more than 3 from what is
                // already shown; offsets +1 and +2 hold green and blue as packed by
                // GetImagePixels.
                bool isNotSamePixel = ((this.firstFrame || (Math.Abs(this.pixels[offset] - this.visiblePixels[offset]) > 3)) || (Math.Abs(this.pixels[r] - this.visiblePixels[r]) > 3)) || (Math.Abs(this.pixels[b] - this.visiblePixels[b]) > 3);
                int index = 0;
                if (isNotSamePixel) {
                    // visiblePixels tracks what the viewer sees, so small drifts add up until they
                    // cross the threshold and the pixel is redrawn.
                    this.visiblePixels[offset] = this.pixels[offset];
                    this.visiblePixels[r] = this.pixels[r];
                    this.visiblePixels[b] = this.pixels[b];
                    index = this.nq.Map(this.pixels[offset], this.pixels[r], this.pixels[b]);
                } else {
                    // PaletteSize is the transparent index written by WriteGraphicCtrlExt, so the
                    // previous frame's pixel stays visible.
                    index = NeuQuant.PaletteSize;
                }
                this.usedEntry[index] = true;
                this.indexedPixels[i] = (byte)index;
            }
            this.colorDepth = (int)Math.Log(NeuQuant.PaletteSize + 1, 2.0);
            this.palSize = this.colorDepth - 1;
        }
        public void Cancel() {
        }
        private void GetImagePixels() {
            this.pixels = new byte[3 * this.currentFramePixels.Length];
            for (int row = 0; row < this.height; row++) {
                for (int col = 0; col < this.width; col++) {
                    // Reads source rows bottom-up, flipping the image vertically: with width 4 and
                    // height 2, output row 0, column 1 takes source index 5.
                    TumbleColor32 sourcePixel = this.currentFramePixels[((this.height - 1 - row) * this.width) + col];
                    this.pixels[(row * (this.width * 3)) + (col * 3)] = sourcePixel.r;
                    this.pixels[((row * (this.width * 3)) + (col * 3)) + 1] = sourcePixel.g;
                    this.pixels[((row * (this.width * 3)) + (col * 3)) + 2] = sourcePixel.b;
                }
            }
        }
        private void WriteGraphicCtrlExt() {
            this.fs.WriteByte(0x21);
            this.fs.WriteByte(0xf9);
            this.fs.WriteByte(4);
            // 0 means no transparency; 5 sets the transparency flag and disposal method 1, which
            // leaves the previous frame under transparent pixels.
            if (this.firstFrame) {
                this.fs.WriteByte(0);
            } else {
                this.fs.WriteByte(5);
            }
            this.WriteShort(this.delay);
            this.fs.WriteByte(NeuQuant.PaletteSize);
            this.fs.WriteByte(0);
        }
        private void WriteImageDesc() {
            // Each frame covers the whole canvas from the top-left corner; the final 0 means no
            // local color table and no interlacing.
            this.fs.WriteByte(0x2c);
            this.WriteShort(0);
            this.WriteShort(0);
            this.WriteShort(this.width);
            this.WriteShort(this.height);
            this.fs.WriteByte(0);
        }
        private void WriteLSD() {
            this.WriteShort(this.width);
            this.WriteShort(this.height);
            // 240 sets the global color table flag and color resolution 7, palSize fills the low
            // three bits, and the two zeros are background index and aspect ratio.
            this.fs.WriteByte(Convert.ToByte(240 | this.palSize));
            this.fs.WriteByte(0);
            this.fs.WriteByte(0);
        }
        private void WriteNetscapeExt() {
            this.fs.WriteByte(0x21);
            this.fs.WriteByte(0xff);
            this.fs.WriteByte(11);
            this.WriteString("NETSCAPE2.0");
            this.fs.WriteByte(3);
            this.fs.WriteByte(1);
            // repeat is not assigned in this class, so it stays 0 unless a subclass sets it; 0
            // makes viewers loop forever.
            this.WriteShort(this.repeat);
            this.fs.WriteByte(0);
        }
        private void WritePalette() {
            this.fs.Write(this.colorTab, 0, this.colorTab.Length);
            // Pads with zero bytes up to three bytes for each of PaletteSize+1 entries.
            int numpaddingbytes = (3 * (NeuQuant.PaletteSize + 1)) - this.colorTab.Length;
            for (int i = 0; i < numpaddingbytes; i++) {
                this.fs.WriteByte(0);
            }
        }
        private void WritePixels() {
            // The encoder gets colorDepth as its code size and writes the compressed indices
            // straight into fs.
            LZWEncoder encoder = new LZWEncoder(this.width, this.height, this.indexedPixels, this.colorDepth);
            encoder.Encode(this.fs);
        }
        private void WriteShort(int value) {
            // Low byte first: 300 is written as 0x2C, then 0x01.
            this.fs.WriteByte(Convert.ToByte(value & 0xff));
            this.fs.WriteByte(Convert.ToByte((value >> 8) & 0xff));
        }
        private void WriteString(string s) {
            char[] data = s.ToCharArray();
            for (int i = 0; i < data.Length; i++) {
                // Each char becomes one byte, so only characters below 256 come through unchanged.
                this.fs.WriteByte((byte)data[i]);
            }
        }
        #endregion
        // Properties
        public int NewestFrame {
            get {
                return this.newestFrame;
            }
        }
    }
}
