/*
 * Plays decoded voice packets through Unity. Each call turns signed 16-bit PCM bytes into float
 * samples, wraps them in a short mono AudioClip and plays it once at the world origin. Volume is
 * read from the owning factory on every packet, so a setting change applies to the next packet.
 */
using System;
using Bellalin.Common.Models.Network.Voice;
using UnityEngine;

namespace Bellalin.Unity.Assets.Sounds
{
    public class UnityVoiceChannel : IVoiceChannel
    {
        private readonly UnityVoiceChannelFactory voiceChannelFactory;
        private float offset;
        private int voiceSampleRate;

        public UnityVoiceChannel(GameObject instanceGameObject, uint voiceSampleRate, UnityVoiceChannelFactory voiceChannelFactory)
        {
            this.voiceChannelFactory = voiceChannelFactory;
            this.voiceSampleRate = (int) voiceSampleRate;
            // Scale that maps a 16-bit sample into Unity's float sample range: 16384 becomes 0.5
            // and -32768 becomes -1.
            offset = 1f / 32768f;
        }

        public void Dispose()
        {
        }

        public void PlayVoiceData(byte[] uncompressedData, uint uncompressedDataSize)
        {
            var volumeLevel = voiceChannelFactory.VoiceVolume;

            // A volume of zero or below skips decoding and clip creation entirely.
            if (volumeLevel > 0f)
            {
                var samples = ConvertByteToFloat(uncompressedData, uncompressedDataSize);
                var clip = AudioClip.Create("testSound", samples.Length, 1, voiceSampleRate, false);

                clip.SetData(samples, 0);

                AudioSource.PlayClipAtPoint(clip, new Vector3(0f, 0f, 0f), volumeLevel);
                // The clip is destroyed after its length in seconds, once its playback has run
                // out.
                UnityEngine.Object.Destroy(clip, clip.length);
            }
        }

        private float[] ConvertByteToFloat(byte[] byteArray, uint length)
        {
            // Two bytes make one sample, so 6 bytes give 3 samples and an odd final byte is
            // dropped; BitConverter reads each pair in the platform's byte order.
            var newLen = length/2;
            var offset = this.offset;
            var floatArr = new float[newLen];
            for (int i = 0, j = 0; i < newLen; i++, j += 2)
            {
                var sample = BitConverter.ToInt16(byteArray, j);
                floatArr[i] = sample*offset;
            }
            return floatArr;
        }
    }
}
