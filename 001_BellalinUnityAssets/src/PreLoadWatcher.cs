using System.Collections.Generic;
using Bellalin.Common.Models.Input;
using UnityEngine;

namespace Bellalin.Unity.Assets
{
	/// <summary>
	/// Watches the preloads of ResourceLoader and logs, once each, the time at which a preload has
	/// finished loading, beside the start-up profile lines.
	/// </summary>
	public class PreLoadWatcher
	{
		private readonly HashSet<string> reported = new HashSet<string>();
		private PlatformType platformType;
		private bool isWatching;

		public void Init(PlatformType platformType)
		{
			this.platformType = platformType;
			this.isWatching = ResourceLoader.SupportsPreloading;
		}

		public void Update()
		{
			if (!this.isWatching)
			{
				return;
			}

			foreach (string name in ResourceLoader.PreloadManager.FinishedPreloads)
			{
				if (this.reported.Add(name))
				{
					Debug.Log(string.Format("PROFILE|Preloaded {0} on {1}: {2}s", name, this.platformType, Time.time));
				}
			}
		}
	}
}
