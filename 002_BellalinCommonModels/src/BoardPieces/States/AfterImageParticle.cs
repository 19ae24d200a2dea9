/*
 * Models a short-lived after-image particle that fades out on its own. Reset places it and sets
 * its starting opacity, and each Update lowers opacity by 3 per second of elapsed time, down to 0.
 * IsActive stays true only while opacity is above 0.
 */
using System;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.BoardPieces.States
{
    public class AfterImageParticle : IBoardParticle, ISpatial
    {
        public uint Id { get; private set; }

        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public float YOffset { get; set; }
        public float ZOffset { get; set; }
        public float XRotation { get; set; }
        public float YRotation { get; set; }
        public float ZRotation { get; set; }
        public float Opacity { get; set; }
        public float Scale { get; private set; }
        public BlockType BlockType { get; set; }
        public ParticleType ParticleType { get { return ParticleType.AfterImage; } }
        public int CharacterIndex { get; private set; }

        public bool IsActive { get { return Opacity > 0; } }

        public byte ColorMask { get; private set; }

        public StringId Text { get { return StringId.Empty; } }

        public void Reset(uint id, int characterIndex, float x, float y, float z, float rotationZ, float startingTransparency)
        {
            this.Id = id;
            this.CharacterIndex = characterIndex;
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.ZRotation = rotationZ;
            this.Opacity = startingTransparency;
            // Reset always sets the block type to Blue.
            BlockType = BlockType.Blue;
        }

        #region Update Members
        public void Update(float elapsedTime)
        {
            // Clamped at 0: an opacity of 0.9 reaches 0 after 0.3 seconds, and IsActive then turns
            // false.
            this.Opacity = Math.Max(0, this.Opacity - (3 * elapsedTime));
        }
        #endregion

        public void ForceInactive()
        {
            // Zero opacity makes IsActive false at once, without waiting for Update.
            this.Opacity = 0;
        }
    }
}
