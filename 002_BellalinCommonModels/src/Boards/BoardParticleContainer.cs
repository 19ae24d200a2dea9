/*
 * Keeps the live set of board particles plus a separate batch of particles added since a consumer
 * last fetched them. Each Add method checks IsEnabled, takes the next id, asks PoolManager for a
 * configured particle and passes it to AddParticle, which skips nulls and appends to both lists.
 * Update advances active particles and removes faded ones. GetNewParticlesAdded hands out the
 * batch and marks it to be emptied lazily on the next add or fetch, and Clear forces every live
 * particle inactive and empties both lists.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// Container for managing BoardParticles that occur on a board.
    /// </summary>
    public class BoardParticleContainer : IBoardParticleContainer
    {
        // set to false to disable particles entirely
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Every particle still being simulated; Update removes an entry once its IsActive turns
        /// false.
        /// </summary>
        List<IBoardParticle> particles;
        /// <summary>
        /// Particles added since the batch was last handed out; GetNewParticlesAdded returns this
        /// same list instance.
        /// </summary>
        List<IBoardParticle> newParticles;
        /// <summary>
        /// Last id handed out. It is pre-incremented, so the first particle gets id 1, and it also
        /// advances when PoolManager returns null.
        /// </summary>
        uint lastId;

        /// <summary>
        /// True after the batch has been handed out, meaning the next fetch or add must clear it
        /// first.
        /// </summary>
        bool resetNewParticles;

        public BoardParticleContainer()
        {
            lastId = 0;
            particles = new List<IBoardParticle>();
            newParticles = new List<IBoardParticle>();
            IsEnabled = true;
        }

        /// <summary>
        /// Returns the live batch list rather than a copy, so it stays valid only until the next
        /// add or fetch. Example: add A and B, and a fetch gives [A, B]; adding C clears the list
        /// first, so the next fetch gives [C]; a fetch with no adds in between gives an empty list.
        /// </summary>
        public IEnumerable<IBoardParticle> GetNewParticlesAdded()
        {
            if ( resetNewParticles )
            {
                resetNewParticles = false;
                newParticles.Clear();
            }

            resetNewParticles = true;
            return newParticles;
        }

        public void Update( float elapsedTime )
        {
            // Iterating backward keeps indexes valid while RemoveAt shifts later entries. A
            // particle that fades during this pass is removed on the next call.
            for ( int i = particles.Count - 1; i >= 0; i-- )
            {
                var particle = particles[i];

                if ( particle.IsActive )
                {
                    particle.Update( elapsedTime );
                }
                else
                {
                    particles.RemoveAt( i );
                }
            }
        }

        public void AddAfterImageParticle( int characterIndex, float x, float y, float z, float rotationZ, float startingTransparency )
        {
            if ( IsEnabled )
            {
                // When disabled, nothing is requested from the pool and no id is consumed; the
                // other Add methods follow the same pattern.
                AddParticle( PoolManager.GetNewAfterImageParticle( ++lastId, characterIndex, x, y, z, rotationZ, startingTransparency ) );
            }
        }

        public void AddBlockAfterImageParticle( BlockType blockType, float x, float y, float z, float rotationZ )
        {
            if ( IsEnabled )
            {
                AddParticle( PoolManager.GetNewBlockAfterImageParticle( ++lastId, blockType, x, y, z, rotationZ ) );
            }
        }

        public void AddBoardParticle(
            float x, float y, float z,
            float vx, float vy, float vz,
            float rotation, float rotationalVelocity,
            byte colorMask,
            float scale,
            float opacityMultiplier )
        {
            if ( IsEnabled )
            {
                AddParticle( PoolManager.GetNewBoardParticle( ++lastId, x, y, z, vx, vy, vz, rotation, rotationalVelocity, colorMask, scale, opacityMultiplier ) );
            }
        }

        public void AddDustParticle( float x, float y, bool fireLeft )
        {
            if ( IsEnabled )
            {
                AddParticle( PoolManager.GetNewDustParticle( ++lastId, x, y, fireLeft ) );
            }
        }

        public void AddMatch3Particle( byte colorMask, float x, float y, StringId text, int value )
        {
            if ( IsEnabled )
            {
                AddParticle( PoolManager.GetNewMatch3Particle( ++lastId, colorMask, x, y, text, value ) );
            }
        }

        public void AddColorIdentifierParticle( byte colorMask, float x, float y, StringId text )
        {
            if ( IsEnabled )
            {
                AddParticle( PoolManager.GetNewColorIdentifierParticle( ++lastId, colorMask, x, y, text ) );
            }
        }

        public void AddSequenceCountParticle( byte colorMask, float x, float y, StringId text )
        {
            if ( IsEnabled )
            {
                AddParticle( PoolManager.GetNewSequenceCountParticle( ++lastId, colorMask, x, y, text ) );
            }
        }

        public void AddShockWaveDustParticle(
            ShockWaveSettings shockWaveSettings,
            float x, float y, float z,
            float vx, float vy, float vz,
            float rotation, float rotationalVelocity,
            bool isFront )
        {
            if ( IsEnabled )
            {
                AddParticle( PoolManager.GetNewShockWaveDust( ++lastId, shockWaveSettings, x, y, z, vx, vy, vz, rotation, rotationalVelocity, isFront ) );
            }
        }

        public void AddPoofDustParticle(
            ShockWaveSettings shockWaveSettings,
            float x, float y, float z,
            float vx, float vy, float vz,
            float rotation, float rotationalVelocity,
            bool isFront )
        {
            if ( IsEnabled )
            {
                AddParticle( PoolManager.GetNewPoofDust( ++lastId, shockWaveSettings, x, y, z, vx, vy, vz, rotation, rotationalVelocity, isFront ) );
            }
        }

        public void AddPatternCompleteParticle( float x, float y, int order )
        {
            if ( IsEnabled )
            {
                AddParticle( PoolManager.GetNewPatternCompleteParticle( ++lastId, x, y ) );
            }
        }

        public void AddPatternBrokenParticle( float x, float y, int order )
        {
            if ( IsEnabled )
            {
                AddParticle( PoolManager.GetNewPatternBrokenParticle( ++lastId, x, y ) );
            }
        }

        public void AddSparkleParticle( float x, float y, float theta )
        {
            if ( IsEnabled )
            {
                AddParticle( PoolManager.GetNewSparkleParticle( ++lastId, x, y, theta ) );
            }
        }

        /// <summary>
        /// Removes and deactivates every live particle, including those from earlier batches.
        /// </summary>
        public void Clear()
        {
            // ForceInactive pushes each particle past its lifetime, so any other holder of the
            // same reference also sees it as inactive.
            foreach ( var particle in particles )
            {
                particle.ForceInactive();
            }

            particles.Clear();
            // Emptying the batch as well keeps a consumer from receiving particles that were just
            // discarded.
            newParticles.Clear();
        }

        void AddParticle( IBoardParticle particle )
        {
            // A null from the pool is skipped, leaving both lists unchanged.
            if ( particle == null )
            {
                return;
            }

            // Uses the same lazy clearing as GetNewParticlesAdded, so a new batch starts with the
            // first add after a fetch.
            if ( resetNewParticles )
            {
                resetNewParticles = false;
                newParticles.Clear();
            }

            particles.Add( particle );
            newParticles.Add( particle );
        }
    }
}
