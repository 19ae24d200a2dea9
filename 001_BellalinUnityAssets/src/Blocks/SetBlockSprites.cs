/*
 * Empty MonoBehaviour that can be attached but adds no behavior.
 */
using System;
using Object = UnityEngine.Object;
using UnityEngine;

namespace Bellalin.Unity.Assets.Blocks
{
    public class SetBlockSprites : MonoBehaviour
    {
    }
}
