/*
 * Picture whose contents can be replaced from raw bytes or a URL, or updated in two steps: one
 * call hands a texture pointer and a pending object to a callback, and a second call completes it.
 */
using System;

namespace Bellalin.Common.Models.Network.Graphics
{
    public interface IUpdatablePicture : IPicture
    {
        void UpdateToBytes(uint width, uint height, byte[] bytes);

        void UpdateToUrl(string url);

        void StartAsyncUpdate(uint width, uint height, Action<IntPtr, object> texturePointerCallback);

        void CompleteAsyncUpdate(object pendingTexture, Action updateComplete);
    }
}
