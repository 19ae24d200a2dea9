/*
 * Describes one animation keyframe: its start time, position, opacity, rotation and an optional
 * sound effect. HasPlayedSoundEffect is set by playback code and cleared by AnimationDescription
 * when its clock returns to zero.
 */
using System;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games
{
    public sealed class KeyFrame
    {
        #region Constructor and Destructor

        public KeyFrame()
        {
            // Frames are fully opaque unless told otherwise.
            Opacity = 1f;
        }

        #endregion

        #region Properties

        public float Time { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Opacity { get; set; }
        public SoundEffect? SoundEffect { get; set; }
        public bool HasPlayedSoundEffect { get; set; }
        public float Rotation { get; set; }
        public bool FlushGarbage { get; set; }

        #endregion

        #region Overrides

        public override string ToString()
        {
            return String.Format("Time {0}, X {1}, Rotation {2}", Time, X, Rotation);
        }

        #endregion
    }
}
