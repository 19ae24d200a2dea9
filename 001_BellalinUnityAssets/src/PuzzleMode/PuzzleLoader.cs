/*
 * Loads binary puzzle data from Unity TextAsset resources and can start asynchronous loads ahead
 * of time. PreLoad adds a pending ResourceRequest for a file index, or raises the listener count
 * of an existing one, in a list shared by all methods. Load takes a matching entry if one exists
 * and otherwise loads synchronously, then passes the bytes to the factory. Each Load of a
 * preloaded file uses up one listener; the last one removes the entry and unloads the asset. The
 * discard methods drop entries and unload their assets, optionally keeping one file.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using UnityEngine;

namespace Bellalin.Unity.Assets.PuzzleMode
{
	/// <summary>
	/// Bookkeeping for one asynchronous load: the file index, the number of Load calls still
	/// expected to use it, and the Unity request that holds the asset.
	/// </summary>
	class PuzzlePreloadData
	{
		public PuzzlePreloadData()
		{
		}

		public int PuzzleFileId {get; set;}
		/// <summary>
		/// PreLoad calls not yet matched by a Load. When Load sees 1, it removes the entry instead
		/// of decrementing.
		/// </summary>
		public int Listeners {get; set;}
		public ResourceRequest ResourceRequest {get; set;}
	}

	public class PuzzleLoader : IPuzzlePreLoader
	{
		/// <summary>
		/// Holds at most one entry per file index, because PreLoad increments an existing entry
		/// rather than adding a second one.
		/// </summary>
		private List<PuzzlePreloadData> puzzlePreloads;

		public PuzzleLoader()
		{
			this.puzzlePreloads = new List<PuzzlePreloadData>();
		}

		public void PreLoad(int fileIndex, bool discardOldPreloads)
		{
			var foundPreload = false;
			// Linear search; the first entry with this index gets one more listener.
			for (var i = 0; i < this.puzzlePreloads.Count; ++i)
			{
				if (this.puzzlePreloads[i].PuzzleFileId != fileIndex)
				{
					continue;
				}

				foundPreload = true;
				++this.puzzlePreloads[i].Listeners;
				break;
			}

			// The async load starts only for a new index, so repeated PreLoad calls for the same
			// file share one request.
			if (!foundPreload)
			{
				var preload = new PuzzlePreloadData();
				preload.PuzzleFileId = fileIndex;
				preload.Listeners = 1;
				// An index outside 0 to 62 throws here, before Add, so the list is left unchanged.
				var assetName = GetPuzzleAssetName(fileIndex);
				preload.ResourceRequest = UnityEngine.Resources.LoadAsync<TextAsset>(assetName);
				this.puzzlePreloads.Add(preload);
			}

			// Runs after the add or increment, so the entry for fileIndex is the one that survives
			// the discard.
			if (discardOldPreloads)
			{
				this.DiscardOldPreloadsInternal(fileIndex);
			}
		}

		public void DiscardOldPreloads()
		{
			// Passing null keeps nothing, so every entry is removed and its asset unloaded.
			this.DiscardOldPreloadsInternal(null);
		}

		public void Load(IPuzzleModeFactory puzzleModeFactory, int fileIndex, int bitOffset, int? rubberBandingRemovals, out PuzzleData outData)
		{
			var textAsset = (TextAsset) null;

			var isPreloaded = false;
			// Defaults to true so that an asset loaded synchronously below is also unloaded after
			// parsing.
			var removePreloadedResource = true;
			for (var i = 0; i < this.puzzlePreloads.Count; ++i)
			{
				if (this.puzzlePreloads[i].PuzzleFileId != fileIndex)
				{
					continue;
				}

				isPreloaded = true;
				// With Listeners at 2, the entry stays with 1 listener and the asset stays loaded
				// for the next Load. With Listeners at 1, the entry is removed and the asset is
				// unloaded after parsing.
				removePreloadedResource = this.puzzlePreloads[i].Listeners == 1;

				// If the async request has not finished, reading asset makes Unity complete the
				// load before returning.
				textAsset = (TextAsset) this.puzzlePreloads[i].ResourceRequest.asset;
				if (removePreloadedResource)
				{
					this.puzzlePreloads.RemoveAt(i);
				}
				else
				{
					this.puzzlePreloads[i].Listeners--;
				}

				break;
			}

			if (!isPreloaded)
			{
				var assetName = GetPuzzleAssetName(fileIndex);
				textAsset = ResourceLoader.ResourcesLoad<TextAsset>(assetName, "PuzzleDataLoad", false);
			}

			// bitOffset is forwarded unchanged together with the full bytes of the file.
			puzzleModeFactory.LoadPuzzleFromBinaryData(bitOffset, textAsset.bytes, rubberBandingRemovals, out outData);

			// Skipped while other listeners still expect the same preloaded asset.
			if (removePreloadedResource)
			{
				UnityEngine.Resources.UnloadAsset(textAsset);
			}
		}

		/// <summary>
		/// Valid indices are 0 to 62, each mapped to "PuzzleData/AllPuzzles" plus the index; for
		/// example, 7 gives "PuzzleData/AllPuzzles7". Any other index throws
		/// NotImplementedException.
		/// </summary>
		private static string GetPuzzleAssetName(int fileIndex)
		{
			var assetName = default(string);

			switch (fileIndex)
			{
				case 0:
					assetName = "PuzzleData/AllPuzzles0";
					break;
				case 1:
					assetName = "PuzzleData/AllPuzzles1";
					break;
				case 2:
					assetName = "PuzzleData/AllPuzzles2";
					break;
				case 3:
					assetName = "PuzzleData/AllPuzzles3";
					break;
				case 4:
					assetName = "PuzzleData/AllPuzzles4";
					break;
				case 5:
					assetName = "PuzzleData/AllPuzzles5";
					break;
				case 6:
					assetName = "PuzzleData/AllPuzzles6";
					break;
				case 7:
					assetName = "PuzzleData/AllPuzzles7";
					break;
				case 8:
					assetName = "PuzzleData/AllPuzzles8";
					break;
				case 9:
					assetName = "PuzzleData/AllPuzzles9";
					break;
				case 10:
					assetName = "PuzzleData/AllPuzzles10";
					break;
				case 11:
					assetName = "PuzzleData/AllPuzzles11";
					break;
				case 12:
					assetName = "PuzzleData/AllPuzzles12";
					break;
				case 13:
					assetName = "PuzzleData/AllPuzzles13";
					break;
				case 14:
					assetName = "PuzzleData/AllPuzzles14";
					break;
				case 15:
					assetName = "PuzzleData/AllPuzzles15";
					break;
				case 16:
					assetName = "PuzzleData/AllPuzzles16";
					break;
				case 17:
					assetName = "PuzzleData/AllPuzzles17";
					break;
				case 18:
					assetName = "PuzzleData/AllPuzzles18";
					break;
				case 19:
					assetName = "PuzzleData/AllPuzzles19";
					break;
				case 20:
					assetName = "PuzzleData/AllPuzzles20";
					break;
				case 21:
					assetName = "PuzzleData/AllPuzzles21";
					break;
				case 22:
					assetName = "PuzzleData/AllPuzzles22";
					break;
				case 23:
					assetName = "PuzzleData/AllPuzzles23";
					break;
				case 24:
					assetName = "PuzzleData/AllPuzzles24";
					break;
				case 25:
					assetName = "PuzzleData/AllPuzzles25";
					break;
				case 26:
					assetName = "PuzzleData/AllPuzzles26";
					break;
				case 27:
					assetName = "PuzzleData/AllPuzzles27";
					break;
				case 28:
					assetName = "PuzzleData/AllPuzzles28";
					break;
				case 29:
					assetName = "PuzzleData/AllPuzzles29";
					break;
				case 30:
					assetName = "PuzzleData/AllPuzzles30";
					break;
				case 31:
					assetName = "PuzzleData/AllPuzzles31";
					break;
				case 32:
					assetName = "PuzzleData/AllPuzzles32";
					break;
				case 33:
					assetName = "PuzzleData/AllPuzzles33";
					break;
				case 34:
					assetName = "PuzzleData/AllPuzzles34";
					break;
				case 35:
					assetName = "PuzzleData/AllPuzzles35";
					break;
				case 36:
					assetName = "PuzzleData/AllPuzzles36";
					break;
				case 37:
					assetName = "PuzzleData/AllPuzzles37";
					break;
				case 38:
					assetName = "PuzzleData/AllPuzzles38";
					break;
				case 39:
					assetName = "PuzzleData/AllPuzzles39";
					break;
				case 40:
					assetName = "PuzzleData/AllPuzzles40";
					break;
				case 41:
					assetName = "PuzzleData/AllPuzzles41";
					break;
				case 42:
					assetName = "PuzzleData/AllPuzzles42";
					break;
				case 43:
					assetName = "PuzzleData/AllPuzzles43";
					break;
				case 44:
					assetName = "PuzzleData/AllPuzzles44";
					break;
				case 45:
					assetName = "PuzzleData/AllPuzzles45";
					break;
				case 46:
					assetName = "PuzzleData/AllPuzzles46";
					break;
				case 47:
					assetName = "PuzzleData/AllPuzzles47";
					break;
				case 48:
					assetName = "PuzzleData/AllPuzzles48";
					break;
				case 49:
					assetName = "PuzzleData/AllPuzzles49";
					break;
				case 50:
					assetName = "PuzzleData/AllPuzzles50";
					break;
				case 51:
					assetName = "PuzzleData/AllPuzzles51";
					break;
				case 52:
					assetName = "PuzzleData/AllPuzzles52";
					break;
				case 53:
					assetName = "PuzzleData/AllPuzzles53";
					break;
				case 54:
					assetName = "PuzzleData/AllPuzzles54";
					break;
				case 55:
					assetName = "PuzzleData/AllPuzzles55";
					break;
				case 56:
					assetName = "PuzzleData/AllPuzzles56";
					break;
				case 57:
					assetName = "PuzzleData/AllPuzzles57";
					break;
				case 58:
					assetName = "PuzzleData/AllPuzzles58";
					break;
				case 59:
					assetName = "PuzzleData/AllPuzzles59";
					break;
				case 60:
					assetName = "PuzzleData/AllPuzzles60";
					break;
				case 61:
					assetName = "PuzzleData/AllPuzzles61";
					break;
				case 62:
					assetName = "PuzzleData/AllPuzzles62";
					break;
				default:
					throw new NotImplementedException("Puzzle " + fileIndex + " not implemented in GameView.PuzzleLoader");
			}
			
			return assetName;
		}

		/// <summary>
		/// Removes every entry except the one for fileIndex, unloading each removed asset. With
		/// null, all entries go.
		/// </summary>
		private void DiscardOldPreloadsInternal(int? fileIndex)
		{
			// i advances only when an entry is kept, because RemoveAt shifts the next entry into
			// slot i.
			for (var i = 0; i < this.puzzlePreloads.Count; )
			{
				if (fileIndex != null && this.puzzlePreloads[i].PuzzleFileId == fileIndex.Value)
				{
					// The kept entry drops back to a single listener, so the next Load on that
					// file removes it and unloads its asset.
					if (this.puzzlePreloads[i].Listeners > 1)
					{
						this.puzzlePreloads[i].Listeners = 1;
					}

					++i;
				}
				else
				{
					var resource = this.puzzlePreloads[i].ResourceRequest.asset;
					// A request that produced no asset yields null, which is not passed to
					// UnloadAsset.
					if (resource != null)
					{
						UnityEngine.Resources.UnloadAsset(resource);
					}

					this.puzzlePreloads.RemoveAt(i);
				}
			}
		}
	}
}
