/*
 * Turns the particle models newly added to a board into pooled views parented under this object,
 * and releases those views when the board is torn down. Each frame, Update reads the container's
 * new particles, skips inactive ones, and picks a prefab and view type by ParticleType.
 * SoftDestroy walks the children and soft-destroys whichever particle, shock-wave or after-image
 * view each one holds. It then sets a flag that stops Update from spawning views until
 * OnInitialize clears it again.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Unity.Assets;
using UnityEngine;

namespace Bellalin.Unity.Assets.Boards
{
    public class BoardParticleContainerView : ViewBase<IBoardParticleContainer>
    {
        /// <summary>
        /// Update picks among these by ParticleType. BoardParticlePrefab is used for missiles, and
        /// ShockWaveDustPrefab serves both ShockWaveDust and Poof particles.
        /// </summary>
        public GameObject BoardParticlePrefab;
        public GameObject Match3ParticlePrefab;
        public GameObject ColorIdentifierParticlePrefab;
        public GameObject SequenceCountParticlePrefab;
        public GameObject CelebrationParticlePrefab;
        public GameObject AfterImageParticlePrefab;
        public GameObject ShockWaveDustPrefab;
        public GameObject PatternCompleteParticlePrefab;
        public GameObject PatternBrokenParticlePrefab;

        /// <summary>
        /// Once set, repeat SoftDestroy calls do nothing and Update creates no views. OnInitialize
        /// clears it.
        /// </summary>
        private bool hasBeenSoftDestroyed = false;

        public void Start()
        {

        }

        public override void SoftDestroy()
        {
            if (hasBeenSoftDestroyed)
                return;

            int count = this.transform.childCount;
            // Walks from the last child down, so the remaining indices stay valid if a
            // soft-destroyed child leaves this transform during the loop.
            for (int i = count - 1; i >= 0; i--)
            {
                // Tries three view types in turn: board particle, then shock-wave dust, then
                // after-image. A child holding none of them is left alone.
                var child = this.transform.GetChild(i).GetComponent<ViewBase<IBoardParticle>>();
                if (child != null)
                {
                    child.SoftDestroy();
                }
                else
                {
                    var shockwave =
                        this.transform.GetChild(i).GetComponent<ViewBase<IShockWaveDust>>();
                    if (shockwave != null)
                    {
                        shockwave.SoftDestroy();
                    }
                    else
                    {
                        var afterImage =
                            this.transform.GetChild(i).GetComponent<ViewBase<AfterImageParticle>>();
                        if (afterImage != null)
                        {
                            afterImage.SoftDestroy();
                        }
                    }
                }
            }
            // The children are released before this view's own teardown, and the flag is set only
            // after both.
            base.SoftDestroy();
            this.hasBeenSoftDestroyed = true;
        }

        public void Update()
        {
            if (this.DataContext == null)
                return;

            if (hasBeenSoftDestroyed)
                return;

            // Read on every frame; each particle returned here gets at most one view from this
            // loop.
            foreach (var p in this.DataContext.GetNewParticlesAdded())
            {
                // A particle that is already inactive when first seen never gets a view.
                if (!p.IsActive)
                    continue;

                if (p.ParticleType == ParticleType.Missile)
                {
                    ViewFactory.CreateFromPool<IBoardParticle, BoardParticleView>(p, BoardParticlePrefab, ViewType.BoardParticle, this.transform);
                }
                else if (p.ParticleType == ParticleType.Match3)
                {
                    ViewFactory.CreateFromPool<IBoardParticle, BoardParticleView>(p, Match3ParticlePrefab, ViewType.Match3Particle, this.transform);
                }
                else if (p.ParticleType == ParticleType.ColorIdentifier)
                {
                    ViewFactory.CreateFromPool<IBoardParticle, BoardParticleView>(p, ColorIdentifierParticlePrefab, ViewType.ColorIdentifierParticle, this.transform);
                }
                else if (p.ParticleType == ParticleType.SequenceCount)
                {
                    ViewFactory.CreateFromPool<IBoardParticle, BoardParticleView>(p, SequenceCountParticlePrefab, ViewType.SequenceCountParticle, this.transform);
                }
                else if (p.ParticleType == ParticleType.AfterImage)
                {
                    // The cast assumes an AfterImage particle is an AfterImageParticle instance;
                    // any other model throws InvalidCastException. The shock-wave casts below
                    // carry the same assumption for IShockWaveDust.
                    ViewFactory.CreateFromPool<AfterImageParticle, AfterImageParticleView>((AfterImageParticle)p, AfterImageParticlePrefab, ViewType.AfterImageParticle, this.transform);
                }
                else if (p.ParticleType == ParticleType.ShockWaveDust)
                {
                    ViewFactory.CreateFromPool<IShockWaveDust, ShockWaveDustView>((IShockWaveDust)p, ShockWaveDustPrefab, ViewType.ShockWaveDust, this.transform);
                }
                else if (p.ParticleType == ParticleType.Poof)
                {
                    // Poof uses the same prefab, view type and view class as shock-wave dust.
                    ViewFactory.CreateFromPool<IShockWaveDust, ShockWaveDustView>((IShockWaveDust)p, ShockWaveDustPrefab, ViewType.ShockWaveDust, this.transform);
                }
                else if (p.ParticleType == ParticleType.PatternComplete)
                {
                    ViewFactory.CreateFromPool<IBoardParticle, BoardParticleView>(p, PatternCompleteParticlePrefab, ViewType.PatternCompleteParticle, this.transform);
                }
                else if (p.ParticleType == ParticleType.PatternBroken)
                {
                    ViewFactory.CreateFromPool<IBoardParticle, BoardParticleView>(p, PatternBrokenParticlePrefab, ViewType.PatternBrokenParticle, this.transform);
                }
                else if (p.ParticleType == ParticleType.Sparkle)
                {
                    // No prefab is passed for sparkles, only ViewType.SparkleParticle. A particle
                    // type that no branch matches creates no view.
                    ViewFactory.CreateFromPool<IBoardParticle, BoardParticleView>(p, null, ViewType.SparkleParticle, this.transform);
                }
            }
        }

        protected override void OnInitialize()
        {
            // Re-arms the view after a SoftDestroy so Update spawns particle views again.
            this.hasBeenSoftDestroyed = false;
        }
    }
}
