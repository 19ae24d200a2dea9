/*
 * Disposable microphone that starts and stops listening, copies local compressed voice data into a
 * caller's buffer, and translates remote compressed data into an uncompressed buffer. Both data
 * calls return a uint.
 */
using System;

namespace Bellalin.Common.Models.Network.Voice
{
    public interface IMicrophone : IDisposable
    {
        void StartListening();

        void StopListening();

        uint GetLocalVoiceData(byte[] compressedData);

        uint TranslateRemoteVoiceData(byte[] compressedData, uint compressedDataSize, byte[] uncompressedData);
    }
}
