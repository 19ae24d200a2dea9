using Bellalin.Common.Models.Network.Voice;
using Steamworks;
using Bellalin.Common.Models.Settings;

namespace Tumblestone.PlatformSpecific.Network
{
    /// <summary>
    /// Handles input of local voice data.
    /// </summary>
    class SteamMicrophone : IMicrophone, System.IDisposable
    {
        /// <summary>
        /// Enables the output local voice data.
        /// </summary>
        private bool isListening;

        /// <summary>
        /// Audio settings.
        /// </summary>
        private AudioSettings audioSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="SteamMicrophone"/> class.
        /// </summary>
        /// <param name="audioSettings">The audio settings to use for sampling the user's voice.</param>
        public SteamMicrophone(AudioSettings audioSettings)
        {
            this.audioSettings = audioSettings;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~SteamMicrophone()
        {
            this.CleanUpNativeResources();
        }
        
        /// <summary>
        /// Release all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            this.CleanUpNativeResources();

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Start listening for local voice data.
        /// </summary>
        public void StartListening()
        {
            if (!this.isListening)
            {
                this.isListening = true;
                SteamUser.StartVoiceRecording();
            }
        }

        /// <summary>
        /// Stop listening for local voice data.
        /// </summary>
        public void StopListening()
        {
            if (this.isListening)
            {
                this.isListening = false;
                SteamUser.StopVoiceRecording();
            }
        }

        /// <summary>
        /// Gets the local voice data.
        /// </summary>
        /// <param name="compressedData">Buffer to hold any outputed voice data.</param>
        /// <returns>The number of bytes outputted to the buffer</returns>
        public uint GetLocalVoiceData(byte[] compressedData)
        {
            uint compressedDataOutput = 0;
            
            // Voice is read only while recording and enabled in settings; otherwise zero bytes are
            // returned and the buffer is left alone.
            if (this.isListening && this.audioSettings.VoiceEnabled)
            {
                uint availableCompressedVoice;
                uint uncompressedVoice;
                
                if (SteamUser.GetAvailableVoice(out availableCompressedVoice, out uncompressedVoice, 0) == EVoiceResult.k_EVoiceResultOK && availableCompressedVoice > 0)
                {
                    // Make sure record failure doesn't actually change anything
                    if (SteamUser.GetVoice(true, compressedData, this.audioSettings.MaxCompressedDataSize, out compressedDataOutput, false, null, 0, out uncompressedVoice, 0) != EVoiceResult.k_EVoiceResultOK)
                    {
                        // Any non-OK result reports zero bytes, so callers never send a partly
                        // written buffer.
                        compressedDataOutput = 0;
                    }
                }
            }

            return compressedDataOutput;
        }
        
        /// <summary>
        /// Translate remote voice data from a remote user.
        /// </summary>
        /// <param name="compressedData">Remote user supplied compressed buffer.</param>
        /// <param name="compressedDataSize">The size in bytes of the compressed data supplied.</param>
        /// <param name="uncompressedData">Buffer to be filled with uncompressed voice data.</param>
        /// <returns>The number of bytes outputted to the buffer</returns>
        public uint TranslateRemoteVoiceData(byte[] compressedData, uint compressedDataSize, byte[] uncompressedData)
        {
            uint uncompressedDataSize = 0;

            // With voice turned off, remote data is dropped and zero is returned.
            if (this.audioSettings.VoiceEnabled)
            {
                // The output capacity comes from the buffer's length, so the buffer must be
                // allocated to hold decoded audio at VoiceSampleRate.
                if (SteamUser.DecompressVoice(compressedData, compressedDataSize, uncompressedData, (uint)uncompressedData.Length, out uncompressedDataSize, this.audioSettings.VoiceSampleRate) != EVoiceResult.k_EVoiceResultOK)
                {
                    uncompressedDataSize = 0;
                }
            }

            return uncompressedDataSize;
        }

        /// <summary>
        /// Clean up native and managed resources.
        /// </summary>
        private void CleanUpNativeResources()
        {
            // Stopping recording is the only native state held; StopListening does nothing if
            // recording was never started.
            this.StopListening();
        }
    }
}
