/*
 * Fires pre-set confetti bursts through the scene's "GlobalParticles" container. Each public
 * method sends six ParticleDescriptions of 30 particles each, two for each of the three confetti
 * particle names. The corner burst launches from both lower sides, and the top burst drops from a
 * line across the upper area. The container is found by name on first use and cached in a static
 * field for later calls.
 */
using Bellalin.Common.Models;
using Bellalin.Common.Models.Particles;
using Bellalin.Common.Models.BoardPieces;
using UnityEngine;



namespace Bellalin.Unity.Assets.Particles
{
	internal static class ConfettiMachine
	{
        /// <summary>
        /// The lookup runs only while this field is null. After that the same container is reused
        /// for every later call.
        /// </summary>
        static ParticleContainerView particles;

        public static void FireConfettiFromBottomCorners()
        {
            if(ConfettiMachine.particles == null)
            {
                ConfettiMachine.particles = GameObject.Find("GlobalParticles").GetComponent<ParticleContainerView>();
            }

            AddParticlesFromCorner(ConfettiMachine.particles, ParticleName.Confetti1, leftSide : true);
            AddParticlesFromCorner(ConfettiMachine.particles, ParticleName.Confetti2, leftSide : true);
            AddParticlesFromCorner(ConfettiMachine.particles, ParticleName.Confetti3, leftSide : true);

            AddParticlesFromCorner(ConfettiMachine.particles, ParticleName.Confetti1, leftSide : false);
            AddParticlesFromCorner(ConfettiMachine.particles, ParticleName.Confetti2, leftSide : false);
            AddParticlesFromCorner(ConfettiMachine.particles, ParticleName.Confetti3, leftSide : false);
        }

        public static void FireConfettiFromTop()
        {
            if(ConfettiMachine.particles == null)
            {
                ConfettiMachine.particles = GameObject.Find("GlobalParticles").GetComponent<ParticleContainerView>();
            }

            AddParticlesFromTop(ConfettiMachine.particles, ParticleName.Confetti1);
            AddParticlesFromTop(ConfettiMachine.particles, ParticleName.Confetti2);
            AddParticlesFromTop(ConfettiMachine.particles, ParticleName.Confetti3);

            AddParticlesFromTop(ConfettiMachine.particles, ParticleName.Confetti1);
            AddParticlesFromTop(ConfettiMachine.particles, ParticleName.Confetti2);
            AddParticlesFromTop(ConfettiMachine.particles, ParticleName.Confetti3);
		}

        static void AddParticlesFromCorner(ParticleContainerView particles, ParticleName name, bool leftSide)
        {
            int numberOfParticles = 30;
            ParticleDescription description = new ParticleDescription(name, false);
            // The angle ranges mirror each other. The left side uses 40 to 80 and the right side
            // uses 140 down to 100, so both aim up and inward.
            int startAngleMin = (leftSide) ? 40 : 140;
            int startAngleMax = (leftSide) ? 80 : 100;
            int startSpeedMin = 14;
            int startSpeedMax = 24;
            const float FrictionCoefficient = 0.0225f;
            // The spawn x spans only one unit per side: -11 to -10 on the left and 9 to 10 on the
            // right, both at y -4.
            int startX = (leftSide) ? -11 : 9;
            int endX = (leftSide) ? -10 : 10;
            description.Emit(numberOfParticles).Over(0.125f).RunFor(4).Spin(3 * 32).WithFriction(FrictionCoefficient).FadeOut(5).StartingSpeedUsingTheta(startAngleMin, startAngleMax, startSpeedMin, startSpeedMax).WithGravity(-0.08f).WithStartingOpacity(1).WithRandomStartingColor(BlockTypeCollisionMaskHelper.GetCollisionMaskIncludingGenericWildcards(BlockType.Wildcard)).ScaleBetween(0.2f, 0.8f).StartingBetween(startX, -4, endX, -4).AtZ(0);

            particles.AddParticle(description);
        }

        static void AddParticlesFromTop(ParticleContainerView particles, ParticleName name)
        {
            int numberOfParticles = 30;
            ParticleDescription description = new ParticleDescription(name, false);
            int startX = -10;
            int endX = 10;
            // The top burst spreads across x -10 to 10 at y 7 and starts with a small downward
            // speed. It spawns over 0.5 seconds, runs for 8 seconds and fades out over 4.
            description.Emit(numberOfParticles).Over(0.5f).RunFor(8).Spin(48).StartingSpeedsBetween(0, 0, -1, -2).WithStartingOpacity(1).WithRandomStartingColor(BlockTypeCollisionMaskHelper.GetCollisionMaskIncludingGenericWildcards(BlockType.Wildcard)).ScaleBetween(0.2f, 0.8f).FadeOut(4).StartingBetween(startX, 7, endX, 7).AtZ(0);
            particles.AddParticle(description);
        }
    }
}
