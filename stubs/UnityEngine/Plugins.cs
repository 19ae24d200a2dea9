// Stand-in for the plug-ins the views call: Rewired (input players; no devices attached unless the player program
// adds them), Rewired.Dev, the camera image effects of UnityStandardAssets.ImageEffects (settings only, nothing drawn),
// and MiniJSON (handing on to System.Text.Json).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace Rewired
{
    /// <summary>
    /// The input system's entry point.
    /// </summary>
    public static class ReInput
    {
        public static PlayerHelper players { get; } = new PlayerHelper();
    }

    /// <summary>
    /// The input players, by id.
    /// </summary>
    public sealed class PlayerHelper
    {
        private readonly Dictionary<int, Player> byId = new Dictionary<int, Player>();

        public Player GetPlayer(int playerId)
        {
            Player player;
            if (!this.byId.TryGetValue(playerId, out player))
            {
                this.byId[playerId] = player = new Player();
            }

            return player;
        }
    }

    /// <summary>
    /// An input player: its controllers and the state of its button actions, fed by the caller
    /// (SetButton, controllers.Joysticks.Add); no axis is ever moved.
    /// </summary>
    public class Player
    {
        private readonly HashSet<int> buttons = new HashSet<int>();

        public ControllerHelper controllers { get; } = new ControllerHelper();

        public bool GetButton(int actionId)
        {
            return this.buttons.Contains(actionId);
        }

        public float GetAxisRaw(int actionId)
        {
            return 0f;
        }

        public void SetButton(int actionId, bool pressed)
        {
            if (pressed)
            {
                this.buttons.Add(actionId);
            }
            else
            {
                this.buttons.Remove(actionId);
            }
        }

        /// <summary>
        /// The controllers a player has.
        /// </summary>
        public sealed class ControllerHelper
        {
            public IList<Joystick> Joysticks { get; } = new List<Joystick>();

            public int joystickCount
            {
                get { return this.Joysticks.Count; }
            }
        }
    }

    /// <summary>
    /// An input device.
    /// </summary>
    public class Controller
    {
        public Controller(Guid hardwareTypeGuid)
        {
            this.hardwareTypeGuid = hardwareTypeGuid;
        }

        public bool isConnected { get; set; } = true;

        public Guid hardwareTypeGuid { get; }
    }

    /// <summary>
    /// A device with axes.
    /// </summary>
    public class ControllerWithAxes : Controller
    {
        public ControllerWithAxes(Guid hardwareTypeGuid) : base(hardwareTypeGuid)
        {
        }
    }

    /// <summary>
    /// A joystick or gamepad, perhaps with rumble motors.
    /// </summary>
    public class Joystick : ControllerWithAxes
    {
        public Joystick(Guid hardwareTypeGuid, bool supportsVibration) : base(hardwareTypeGuid)
        {
            this.supportsVibration = supportsVibration;
        }

        public bool supportsVibration { get; }

        /// <summary>The rumble last set: left and right motor.</summary>
        public float[] Vibration { get; private set; } = new float[2];

        public void SetVibration(float leftMotorValue, float rightMotorValue)
        {
            this.Vibration = new[] { leftMotorValue, rightMotorValue };
        }
    }
}

namespace Rewired.Dev
{
    /// <summary>
    /// Names an action id constant.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ActionIdFieldInfo : Attribute
    {
        public string categoryName;
        public string friendlyName;
    }
}

namespace UnityStandardAssets.ImageEffects
{
    /// <summary>
    /// Base of the camera image effects.
    /// </summary>
    public class PostEffectsBase : MonoBehaviour
    {
    }

    /// <summary>
    /// Blurs the camera image.
    /// </summary>
    public class BlurOptimized : PostEffectsBase
    {
        public float blurSize = 3.0f;
    }

    /// <summary>
    /// Lays a texture over the camera image.
    /// </summary>
    public class ScreenOverlay : PostEffectsBase
    {
        public float intensity = 1.0f;
    }

    /// <summary>
    /// Smooths the edges of the camera image.
    /// </summary>
    public class Antialiasing : PostEffectsBase
    {
    }
}

namespace MiniJSON
{
    /// <summary>
    /// Reads JSON into dictionaries (string keys), lists, strings, longs, doubles, bools and nulls.
    /// </summary>
    public static class Json
    {
        public static object Deserialize(string json)
        {
            if (json == null)
            {
                return null;
            }

            try
            {
                using (var document = JsonDocument.Parse(json))
                {
                    return ToObject(document.RootElement);
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static object ToObject(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    return e.EnumerateObject().ToDictionary(p => p.Name, p => ToObject(p.Value));
                case JsonValueKind.Array:
                    return e.EnumerateArray().Select(ToObject).ToList();
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    long l;
                    return e.TryGetInt64(out l) ? (object)l : e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
