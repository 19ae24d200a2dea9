/*
 * Disposable channel that plays uncompressed voice data, with the size passed apart from the
 * buffer.
 */
using System;

namespace Bellalin.Common.Models.Network.Voice
{
    public interface IVoiceChannel : IDisposable
    {
        void PlayVoiceData(byte[] uncompressedData, uint uncompressedDataSize);
    }
}
