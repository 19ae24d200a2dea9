/*
 * Makes fixed pictures from a width, height and RGBA byte array, or updatable pictures with no
 * initial data.
 */
namespace Bellalin.Common.Models.Network.Graphics
{
    public interface IPictureFactory
    {
        IPicture CreatePicture(uint width, uint height, byte[] rgba);

        IUpdatablePicture CreateUpdatablePicture();
    }
}
