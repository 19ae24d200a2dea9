using System;

using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;

using UnityEngine;
using Mindscape.Raygun4Unity;

namespace Tumblestone.PlatformSpecific
{
    public class PlatformServicesFactory : PlatformServices, IPlatformServicesFactory
    {
        protected PlatformServicesFactory()
        {
        }
        /// <summary>
        /// Runs native cleanup only if Dispose was never called.
        /// </summary>
        ~PlatformServicesFactory()
        {
            CleanUpNativeResources();
        }

        public static IPlatformServicesFactory CreateFactory()
        {
            return new PlatformServicesFactory();
        }

        public override void Dispose()
        {
            base.Dispose();
            // Dispose has already cleaned up, so the finalizer is skipped to avoid a second
            // cleanup.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns this same object. Calling it again with a non-empty path already set throws from
        /// InitializePaths.
        /// </summary>
        public IPlatformServices CreatePlatformServices(string persistentDataPath, string temporaryDataPath)
        {
            InitializePaths(persistentDataPath, temporaryDataPath);
            return this;
        }

        public bool HasPreLoadError
        {
            get { return HasFatalPreLoadError; }
        }
    }
}
