using Bellalin.Common.Models.Network.Graphics;
using UnityEngine;

namespace Bellalin.Unity.Assets.Graphics
{
    /// <summary>
    /// A picture that can be shown by Unity: its image as a sprite.
    /// </summary>
    public interface IUnityPicture : IPicture
    {
        Sprite Sprite { get; }
    }
}
