/*
 * Lazily builds one shared platform services object. The first read of Instance makes sure the
 * factory exists through PreLoad, loads the platform modules, then asks the factory for services
 * rooted at Unity's persistent data and temporary cache paths. Later reads return that stored
 * object.
 */
using Bellalin.Common.Models.PlatformServices;
using Tumblestone.PlatformSpecific;
using UnityEngine;

namespace Bellalin.Unity.Assets
{
    internal static class PlatformServicesView
    {
        private static IPlatformServicesFactory factory;

        private static IPlatformServices instance;

        public static IPlatformServices Instance
        {
            get
            {
                if(PlatformServicesView.instance == null)
                {
                    PlatformServicesView.PreLoad();

                    PlatformServices.LoadModules();
                    var createdInstance = PlatformServicesView.factory.CreatePlatformServices(Application.persistentDataPath, Application.temporaryCachePath);
                    PlatformServicesView.instance = createdInstance;
                }

                return PlatformServicesView.instance;
            }
        }

        /// <summary>
        /// Creates the factory at most once and reports whether it loaded without a preload error;
        /// Instance ignores this result and creates services either way.
        /// </summary>
        public static bool PreLoad()
        {
            if(PlatformServicesView.factory == null)
            {
                var createFactory = PlatformServicesFactory.CreateFactory();
                PlatformServicesView.factory = createFactory;
            }

            return !PlatformServicesView.factory.HasPreLoadError;
        }
    }
}
