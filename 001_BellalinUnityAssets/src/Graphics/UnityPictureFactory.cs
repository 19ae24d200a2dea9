/*
 * Creates pictures and numbers them from one counter, starting at 1. Fixed pictures take one
 * number when created, and each updatable picture draws a new number from the same counter
 * whenever its content changes.
 */
using Bellalin.Common.Models.Network.Graphics;

namespace Bellalin.Unity.Assets.Graphics
{
    public class UnityPictureFactory : IPictureFactory
    {
        #region Implementation of IPictureFactory

        public IPicture CreatePicture(uint width, uint height, byte[] rgba)
        {
            return new UnityPicture(GetNewPictureId(), width, height, rgba);
        }

        public IUpdatablePicture CreateUpdatablePicture()
        {
            // Passes the method group, so the picture draws its later ids from this factory's
            // counter.
            return new UnityUpdatablePicture(GetNewPictureId);
        }
        
        private uint pictureId;

        private uint GetNewPictureId()
        {
            return ++pictureId;
        }

        #endregion
    }

}
