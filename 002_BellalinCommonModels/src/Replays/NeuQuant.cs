namespace Bellalin.Common.Models.Replays
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Neural-network colour quantiser. A chain of PaletteSize neurons, each a colour, is trained
    /// on samples of an image of r, g, b bytes: the neuron nearest a sample and its neighbours in
    /// the chain move towards it, less as training goes on. The trained neurons are the palette,
    /// and Map gives the index of the nearest one.
    /// </summary>
    public class NeuQuant
    {
        /// <summary>
        /// Number of colours in the palette. The index PaletteSize itself stays free, so a GIF can
        /// use it as the transparent index.
        /// </summary>
        public const int PaletteSize = 255;

        private const int MinimumSteps = 20000;

        private readonly byte[] pixels;
        private readonly int pixelCount;
        private readonly int sample;
        private readonly double[,] network = new double[PaletteSize, 3];
        private readonly Dictionary<int, int> mapped = new Dictionary<int, int>();

        /// <summary>
        /// sample is the sampling factor: 1 trains on every pixel, higher values on fewer.
        /// </summary>
        public NeuQuant(byte[] pixels, int length, int sample)
        {
            this.pixels = pixels;
            this.pixelCount = length / 3;
            this.sample = Math.Max(1, sample);

            // The neurons start along the grey line from black to white.
            for (int i = 0; i < PaletteSize; i++)
            {
                for (int c = 0; c < 3; c++)
                {
                    this.network[i, c] = i * 255.0 / (PaletteSize - 1);
                }
            }
        }

        /// <summary>
        /// Trains the network and returns the palette, three bytes (r, g, b) per colour.
        /// </summary>
        public byte[] Process()
        {
            if (this.pixelCount > 0)
            {
                this.Learn();
            }

            var colorTable = new byte[PaletteSize * 3];
            for (int i = 0; i < PaletteSize; i++)
            {
                for (int c = 0; c < 3; c++)
                {
                    this.network[i, c] = Math.Round(this.network[i, c]);
                    colorTable[(i * 3) + c] = (byte)this.network[i, c];
                }
            }

            return colorTable;
        }

        /// <summary>
        /// Index of the palette colour nearest to the given one.
        /// </summary>
        public int Map(byte r, byte g, byte b)
        {
            int key = (r << 16) | (g << 8) | b;
            int index;
            if (!this.mapped.TryGetValue(key, out index))
            {
                index = this.FindNearest(r, g, b);
                this.mapped[key] = index;
            }

            return index;
        }

        private void Learn()
        {
            int steps = Math.Max(this.pixelCount / this.sample, MinimumSteps);
            // Stepping by a prime that does not divide the pixel count visits every pixel in turn
            // while spreading the samples over the whole image.
            int stride = 1;
            foreach (int prime in new[] { 499, 491, 487, 503 })
            {
                if (this.pixelCount % prime != 0)
                {
                    stride = prime;
                    break;
                }
            }

            double initialRadius = PaletteSize / 8.0;
            int position = 0;
            for (int step = 0; step < steps; step++)
            {
                double remaining = 1.0 - ((double)step / steps);
                double rate = 0.5 * remaining;
                double radius = initialRadius * remaining;
                int offset = position * 3;
                position = (int)((position + (long)stride) % this.pixelCount);

                int winner = this.FindNearest(this.pixels[offset], this.pixels[offset + 1], this.pixels[offset + 2]);
                int reach = (int)radius;
                for (int i = Math.Max(0, winner - reach); i <= Math.Min(PaletteSize - 1, winner + reach); i++)
                {
                    double distance = (i - winner) / (radius + 1);
                    double neighbourRate = rate * (1 - (distance * distance));
                    for (int c = 0; c < 3; c++)
                    {
                        this.network[i, c] += neighbourRate * (this.pixels[offset + c] - this.network[i, c]);
                    }
                }
            }
        }

        private int FindNearest(int r, int g, int b)
        {
            int best = 0;
            double bestDistance = double.MaxValue;
            for (int i = 0; i < PaletteSize; i++)
            {
                double dr = r - this.network[i, 0];
                double dg = g - this.network[i, 1];
                double db = b - this.network[i, 2];
                double distance = (dr * dr) + (dg * dg) + (db * db);
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = i;
                }
            }

            return best;
        }
    }
}
