/*
 * Loads Unity assets asynchronously, one request at a time, and caches each under a name together
 * with a scope that decides when it may be unloaded. LoadResource starts a load at once only when
 * the queue is empty; otherwise it stores a deferred fetch. Update advances every timer, drops
 * finished requests from the head of the queue and starts the next one's fetch. Sweep, given the
 * current Game, unloads finished assets and cancels queued, unstarted ones whose scope allows it.
 * Queued loads never begin unless Update is called repeatedly.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using UnityEngine;
using Bellalin.Unity.Assets.UI;

namespace Bellalin.Unity.Assets
{
	public static class ResourceLoader
	{
		#region Variables

		private static int                      sleeps;
		public static  int                      ResourcesPendingUnload = 0;
		public static  bool                     ShouldUnloadAll        = false;

		public static bool                           SupportsPreloading = true;

		public static PreLoadManager                   PreloadManager = new PreLoadManager();
		private static List<ResourceScope>  assets         = new List<ResourceScope>();
		private static List<AsyncResource>  pendingRequests    = new List<AsyncResource>();


		private static bool simulateSlowness = false;

		#endregion

		#region Resource Loading

		/// <summary>
		/// Returns null for a preload when preloading is off. Matching is by name only, so a repeat
		/// name returns the cached request even if T or path differ, and the new scope is
		/// discarded.
		/// </summary>
		public static AsyncResource LoadResource<T>(string name, string path, ResourceScope scope, bool isPreload) where T : UnityEngine.Object
		{
			if (isPreload && !SupportsPreloading)
			{
				return null;
			}

			// Return an existing resource if we've already loaded it.
			for (int i = 0; i < assets.Count; ++i)
			{
				if (assets[i].Request.Name == name)
				{
					return assets[i].Request;
				}
			}
			
			scope.Request = new AsyncResource(name, path, simulateSlowness);

			// With an empty queue the load starts now; with one request queued, the new request
			// only stores its fetch, and HasStarted stays false until Update promotes it to the
			// head.
			if (pendingRequests.Count == 0)
			{
				ResourceRequest request = UnityEngine.Resources.LoadAsync<T>(path);
				scope.Request.Request = request;
			}
			else
			{
				scope.Request.FetchAction = () => UnityEngine.Resources.LoadAsync<T>(path);
			}

			pendingRequests.Add(scope.Request);

			assets.Add(scope);

			return scope.Request;
		}

		/// <summary>
		/// Only clears the pending-unload counter, with an optional two-second block when slowness
		/// is simulated.
		/// </summary>
		public static void UnloadUnusedResources()
		{
			if (ResourcesPendingUnload > 0)
			{
				ResourcesPendingUnload = 0;

				if (simulateSlowness) Thread.Sleep(2000);
			}
		}
		
		#endregion
		
		#region Resource Management

		/// <summary>
		/// Linear search by name; T plays no part in the match, and null means no such name is
		/// cached.
		/// </summary>
		public static AsyncResource GetResource<T>(string name)
		{
			for (int i = 0; i < assets.Count; ++i)
			{
				if (assets[i].Request.Name == name)
				{
					return assets[i].Request;
				}
			}

			return null;
		}

		#endregion

		#region Resource Preloading

		public static void PreLoad<T>( string name ) where T : UnityEngine.Object
		{
			PreloadManager.PreLoad<T>( name );
		}

		public static T ResourcesLoad<T>( string name, string source, bool keepCached = false ) where T : UnityEngine.Object
		{
			return PreloadManager.ForceLoad<T>( name, source, keepCached );
		}

		#endregion

		#region Main Update

		/// <summary>
		/// Started loads that are still in flight are kept by both branches, since neither
		/// condition holds for them.
		/// </summary>
		public static void Sweep( Game game )
		{
			for ( int i = 0; i < assets.Count; ++i )
			{
				if (assets[i].Request.IsDone && assets[i].ShouldUnloadAsset(game))
				{
					ResourcesPendingUnload++;
					UnityEngine.Resources.UnloadAsset(assets[i].Request.Asset);
					assets.RemoveAt(i);
					// Decrementing i revisits the slot that the removal shifted down.
					--i;
				}
				else if (!assets[i].Request.HasStarted && assets[i].ShouldUnloadAsset(game))
				{
					ResourcesPendingUnload++;

					for (int j = 0; j < pendingRequests.Count; ++j)
					{
						if (pendingRequests[j] == assets[i].Request)
						{
							pendingRequests.RemoveAt(j);
							break;
						}
					}

					assets.RemoveAt(i);
					--i;
				}
			}
		}


		public static void Update()
		{
			for (int i = 0; i < assets.Count; ++i)
			{
				assets[i].Request.Update();
			}

			// Only the head has been started, so the queue waits on it. Example: [A done, B, C]
			// removes A and starts B; B is not yet done, so the loop stops.
			while (pendingRequests.Count > 0 && pendingRequests[0].IsDone)
			{
				pendingRequests.RemoveAt(0);

				if (pendingRequests.Count > 0)
					pendingRequests[0].StartFetchAction();
			}

			if (ShouldUnloadAll)
			{
				ShouldUnloadAll = false;
				UnloadUnusedResources();
			}
		}
		
		#endregion
	}

	/// <summary>
	/// Wraps a ResourceRequest that may be created later from a stored fetch delegate.
	/// </summary>
	public sealed class AsyncResource
	{
		ResourceRequest                 request;
		Func<ResourceRequest>           fetchAction;
		bool                            shouldSimulationSlowHardDrive;
		float                           elapsedTime;
		bool                            isPreviouslyDone;
        string path;

		public AsyncResource(string name, string path, bool shouldSimulationSlowHardDrive)
		{
			Name = name;
            this.path = path;
			elapsedTime = 0.0f;
			this.shouldSimulationSlowHardDrive = shouldSimulationSlowHardDrive;
		}

		public string Name { get; private set; }

		public ResourceRequest Request
		{
			set { request = value; }
		}

		public Func<ResourceRequest> FetchAction {
			set { fetchAction = value; }
		}

		public bool HasStarted
		{ 
			// True also for requests started immediately, since they never received a fetch
			// delegate.
			get { return fetchAction == null; }
		}

		public bool IsDone
		{
			get 
			{
                // Under simulated slowness, completion is hidden until three seconds have
                // accumulated through Update; a request not yet created is never done.
                if ((shouldSimulationSlowHardDrive && elapsedTime < 3.0f) || request == null)
                {
                    return false;
                }

				bool retVal = request.isDone; 

				if (retVal && !isPreviouslyDone)
				{
					isPreviouslyDone = true;
				}

				return retVal;
			}
		}

		/// <summary>
		/// Read this only after IsDone is true, as Sweep does, because the request may still be
		/// null.
		/// </summary>
		public UnityEngine.Object Asset
		{
			get { return request.asset; }
		}

		/// <summary>
		/// Requires a stored fetch; clearing it afterwards makes HasStarted true.
		/// </summary>
		public void StartFetchAction() {
			request = fetchAction();
			fetchAction = null;
		}

		public void Update()
		{
			elapsedTime += Time.deltaTime;
		}
	}

	public class BackgroundResourceScope : ResourceScope
	{
		BackgroundType          currentBackground;

		public BackgroundResourceScope( BackgroundType currentBackground ) 
		{
			this.currentBackground = currentBackground;
		}

		/// <summary>
		/// Keeps the asset during any active transition, then allows unloading once the game's
		/// background differs from the one captured.
		/// </summary>
		public override bool ShouldUnloadAsset(Game game) 
		{
			if (game.ActiveTransitionCount > 0) {
				return false;
			}

			return game.CurrentBackground != currentBackground;
		}
	}

	public class SelectedLevelResourceScope : ResourceScope
	{
		Overworld             overworld;
		int                   currentLevel;

		public SelectedLevelResourceScope( Overworld overworld ) 
		{
			this.overworld = overworld;
			// The level is captured now, but the overworld is kept by reference, so
			// ShouldUnloadAsset sees later selection changes.
			currentLevel = overworld.SelectedLevelId;
		}

		public override bool ShouldUnloadAsset(Game game) 
		{
			if (game.ActiveTransitionCount > 0) {
				return false;
			}

			return currentLevel != overworld.SelectedLevelId;
		}
	}
}
