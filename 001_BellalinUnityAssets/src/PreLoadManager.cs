using System.Collections.Generic;
using UnityEngine;

namespace Bellalin.Unity.Assets
{
	/// <summary>
	/// Resources asked for ahead of use. PreLoad starts a background load; ForceLoad hands the
	/// asset over at once, from the cache, from a preload (finishing it), or by loading it now.
	/// </summary>
	public class PreLoadManager
	{
		private readonly Dictionary<string, ResourceRequest> preloads = new Dictionary<string, ResourceRequest>();
		private readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		/// <summary>
		/// Names of the preloads that have finished loading and are not yet taken by ForceLoad.
		/// </summary>
		public IEnumerable<string> FinishedPreloads
		{
			get
			{
				foreach (var preload in this.preloads)
				{
					if (preload.Value.isDone)
					{
						yield return preload.Key;
					}
				}
			}
		}

		public void PreLoad<T>(string name) where T : Object
		{
			if (!this.preloads.ContainsKey(name) && !this.cache.ContainsKey(name))
			{
				this.preloads.Add(name, UnityEngine.Resources.LoadAsync<T>(name));
			}
		}

		/// <summary>
		/// With keepCached the asset stays for later calls; source names the caller in the log
		/// line of a load that had no preload.
		/// </summary>
		public T ForceLoad<T>(string name, string source, bool keepCached) where T : Object
		{
			Object asset;
			ResourceRequest request;

			if (this.cache.TryGetValue(name, out asset))
			{
				return (T)asset;
			}

			if (this.preloads.TryGetValue(name, out request))
			{
				this.preloads.Remove(name);
				asset = request.asset;
			}
			else
			{
				Debug.Log(string.Format("PROFILE|{0}: {1} loaded without preload", source, name));
				asset = UnityEngine.Resources.Load<T>(name);
			}

			if (keepCached)
			{
				this.cache[name] = asset;
			}

			return (T)asset;
		}
	}
}
