/*
 * Holds a texture whose content can be replaced from raw RGBA bytes, from a URL loaded with WWW,
 * or from a native texture filled outside Unity over several frames. Each completed change runs
 * CompleteAsyncUpdateInternal, which takes a new id from the shared counter and destroys the
 * cached sprite so that Sprite rebuilds it lazily. Reading Id polls a pending URL load and
 * finishes it, so URL images appear only if Id or NeedsRefreshedSinceLastQuery is read regularly.
 * Once bytes or a native texture have been supplied, UpdateToUrl ignores later calls.
 */
using System;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Unity.Assets.UI;
using UnityEngine;

namespace Bellalin.Unity.Assets.Graphics
{
    public class UnityUpdatablePicture : IUnityPicture, IUpdatablePicture
    {
        public UnityUpdatablePicture(Func<uint> getNewPictureId)
        {
            // Starting at uint.MaxValue makes the first NeedsRefreshedSinceLastQuery call report
            // true for any other id.
            previousId = uint.MaxValue;
            this.getNewPictureId = getNewPictureId;
        }

        #region IUpdatablePicture

        public void UpdateToBytes(uint width, uint height, byte[] bytes)
        {
            // Flips the caller's bytes array in place.
            UnityPicture.YFlip(width, height, bytes);
            if (null != texture)
            {
                UnityEngine.Object.Destroy(texture);
            }
            texture = new Texture2D((int)width, (int)height, TextureFormat.RGBA32, false);
            texture.LoadRawTextureData(bytes);
            texture.Apply();
            textureHasData = true;
            // From here on UpdateToUrl ignores every call.
            textureIsManuallyLoading = true;
            CompleteAsyncUpdateInternal();
        }

        public void UpdateToUrl(String url)
        {
            // Repeating the current URL is a no-op.
            if (currentUrl != url && !textureIsManuallyLoading)
            {
                currentUrl = url;
                if (null != loadRequest)
                {
                    loadRequest.Dispose();
                    loadRequest = null;
                }
                // An empty URL clears the picture: with textureHasData false, Sprite stays null
                // after the update.
                if (currentUrl.Length > 0)
                {
                    // The load is finished later by CheckIfLoaded when Id is read.
                    loadRequest = new WWW(url);
                }
                else
                {
                    textureHasData = false;
                    CompleteAsyncUpdateInternal();
                }
            }
        }

        public void StartAsyncUpdate(
            uint width, uint height, Action<IntPtr, object> texturePointerCallback)
        {
            // The texture is created after one end-of-frame callback, and its native pointer is
            // handed out two callbacks later. The second callback argument is the texture itself,
            // which CompleteAsyncUpdate casts back to a Texture2D.
            UnityScheduler.Instance.RunAfterEndOfFrame(() =>
                {
                    var pendingTexture = new Texture2D((int) width, (int) height, TextureFormat.BGRA32, false);
                    UnityScheduler.Instance.RunAfterEndOfFrame(() =>
                    {
                        UnityScheduler.Instance.RunAfterEndOfFrame(() =>
                        {
                            texturePointerCallback(pendingTexture.GetNativeTexturePtr(), pendingTexture);
                        });
                    });
                });
        }

        public void CompleteAsyncUpdate(object pendingTexture, Action updateComplete)
        {
            UnityScheduler.Instance.RunAfterEndOfFrame(() =>
            {
                var tex = (Texture2D)pendingTexture;
                // Skipping the destroy when tex is already the current texture keeps the new
                // texture alive.
                if (null != texture && texture != tex)
                {
                    UnityEngine.Object.Destroy(texture);
                }
                texture = tex;
                textureHasData = true;
                textureIsManuallyLoading = true;
                CompleteAsyncUpdateInternal();
                // updateComplete runs only after the texture, flags and id have been updated,
                // inside the same end-of-frame callback.
                updateComplete();
            });
        }

        #endregion

        #region IPicture

        public uint Id
        {
            get
            {
                CheckIfLoaded();
                return pictureId;
            }
        }

        public Sprite Sprite
        {
            get {
                // Stays null until a completed update with data, and is rebuilt after each update
                // because CompleteAsyncUpdateInternal clears it.
                if (null == sprite && textureIsReady && textureHasData)
                {
                    sprite = Sprite.Create(texture, Rect.MinMaxRect(0.0f, 0.0f, texture.width, texture.height),
                        Vector2.one * 0.5f);
                }
                return sprite;
            }
        }

        public bool NeedsRefreshedSinceLastQuery()
        {
            // Reading Id may finish a URL load and change the id, so this call also drives URL
            // loading.
            var p = Id;
            var result = p != previousId;
            previousId = p;
            return result;
        }

        #endregion

        private void CheckIfLoaded()
        {
            if (null != loadRequest && loadRequest.isDone)
            {
                if (null == texture)
                {
                    // A 4x4 placeholder; LoadImageIntoTexture resizes it to the downloaded image's
                    // size.
                    texture = new Texture2D(4, 4, TextureFormat.BGRA32, false);
                }
                loadRequest.LoadImageIntoTexture(texture);
                textureHasData = true;
                CompleteAsyncUpdateInternal();
                loadRequest.Dispose();
                loadRequest = null;
            }
        }

        private void CompleteAsyncUpdateInternal()
        {
            // textureIsReady copies textureHasData as it stands when the update completes.
            textureIsReady = textureHasData;
            pictureId = getNewPictureId();
            if (null != sprite)
            {
                UnityEngine.Object.Destroy(sprite);
            }
            sprite = null;
        }

        private readonly Func<uint> getNewPictureId;
        private uint pictureId;
        private Sprite sprite;
        private Texture2D texture;
        private bool textureHasData;
        private bool textureIsManuallyLoading;
        private bool textureIsReady;
        private string currentUrl;
        private WWW loadRequest;
        private uint previousId;
    }

}
