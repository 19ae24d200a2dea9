/*
 * Holds voice and loopback switches plus a compressed-data size limit and a voice sample rate. The
 * two flags stay settable, while the two uint values are fixed at construction.
 */
namespace Bellalin.Common.Models.Settings {
    public sealed class AudioSettings {
        public AudioSettings(bool loopbackEnabled, bool voiceEnabled, uint maxCompressedDataSize, uint voiceSampleRate) {
            LoopbackEnabled = loopbackEnabled;
            VoiceEnabled = voiceEnabled;
            MaxCompressedDataSize = maxCompressedDataSize;
            VoiceSampleRate = voiceSampleRate;
        }

        public bool LoopbackEnabled { get; set; }
        public bool VoiceEnabled { get; set; }
        /// <summary>
        /// The private setters mean only this class can change these values after the constructor.
        /// Being uint, they can never be negative.
        /// </summary>
        public uint MaxCompressedDataSize { get; private set; }
        public uint VoiceSampleRate { get; private set; }
    }
}
