/*
 * Spawns and tracks board particles. Each Add method takes the values one particle kind needs,
 * while Update advances them and Clear removes them. Callers pull freshly created particles
 * through GetNewParticlesAdded rather than receiving events.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Boards
{
    public interface IBoardParticleContainer
    {
        /// <summary>
        /// Can be set, so callers can switch particle spawning on or off.
        /// </summary>
        bool IsEnabled { get; set; }
        IEnumerable<IBoardParticle> GetNewParticlesAdded();
        void Update(float elapsedTime);
        void AddAfterImageParticle(int characterIndex, float x, float y, float z, float rotationZ, float startingTransparency);
        void AddBlockAfterImageParticle(BlockType blockType, float x, float y, float z, float rotationZ);
        /// <summary>
        /// Takes position, velocity, rotation with its speed, and both a scale and an opacity
        /// multiplier.
        /// </summary>
        void AddBoardParticle(float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, byte colorMask, float scale, float opacityMultiplier);
        /// <summary>
        /// Needs only x and y and a firing direction, with no z or velocity.
        /// </summary>
        void AddDustParticle(float x, float y, bool fireLeft);
        /// <summary>
        /// AddMatch3Particle alone takes a numeric value besides the text.
        /// </summary>
        void AddMatch3Particle(byte colorMask, float x, float y, StringId text, Int32 value);
        void AddColorIdentifierParticle(byte colorMask, float x, float y, StringId text);
        void AddSequenceCountParticle(byte colorMask, float x, float y, StringId text);
        /// <summary>
        /// AddShockWaveDustParticle and AddPoofDustParticle share an identical parameter list,
        /// including the front or back flag.
        /// </summary>
        void AddShockWaveDustParticle(ShockWaveSettings shockWaveSettings, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, bool isFront);
        void AddPoofDustParticle(ShockWaveSettings shockWaveSettings, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, bool isFront);
        void AddPatternCompleteParticle(float x, float y, Int32 order);
        void AddPatternBrokenParticle(float x, float y, Int32 order);
        void AddSparkleParticle(float x, float y, float theta);
        void Clear();
    }
}
