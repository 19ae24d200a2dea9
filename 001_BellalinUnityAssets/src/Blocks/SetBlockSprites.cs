using System;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using UnityEngine;

namespace Bellalin.Unity.Assets.Blocks
{
    public class SetBlockSprites : MonoBehaviour
    {
    }
}
