/*
 * Spawns pooled particle views under this transform from ParticleDescriptions, one view per
 * particle. SoftDestroyChildren blocks new spawns and soft-destroys the current particles, then
 * moves this container under the view pool root.
 */
using Bellalin.Common.Models.Particles;

using UnityEngine;



namespace Bellalin.Unity.Assets.Particles
{
    public class ParticleContainerView : MonoBehaviour
    {
        public GameObject ParticlePrefab;

        private bool isDestroyed;
        private object sharedUnusedFakeModel = new object();



        public void AddParticle(ParticleDescription particleDescription)
        {
            if(PlatformServicesView.Instance.GameServiceSettings.DisableNoncriticalParticles)
            {
                return;
            }

            if(this.isDestroyed)
            {
                return;
            }

            int numParticles = particleDescription.NumberOfParticles;
            for(int particleIndex = 0; particleIndex < numParticles; ++particleIndex)
            {
                // The same placeholder object is passed as the model for every pooled particle.
                // Setup then configures each view from the shared description.
                GameObject particle = ViewFactory.CreateFromPool<object, ParticleView>(this.sharedUnusedFakeModel, this.ParticlePrefab, ViewType.StandardParticle, this.transform);
                particle.GetComponent<ParticleView>().Setup(particleDescription);
            }
        }
        public void SoftDestroyChildren()
        {
            this.isDestroyed = true;

            for(int childIndex = 0; childIndex < this.transform.childCount; ++childIndex)
            {
                Transform child = this.transform.GetChild(childIndex);
                ParticleView particle = child.GetComponent<ParticleView>();
                if(particle != null)
                {
                    particle.SoftDestroy();
                    // Steps the index back after each particle, so this loop expects SoftDestroy
                    // to take the particle out of this container's children.
                    childIndex--;
                }
            }

            this.transform.SetParent(ViewFactory.ViewPoolRoot, false);
        }
    }
}
