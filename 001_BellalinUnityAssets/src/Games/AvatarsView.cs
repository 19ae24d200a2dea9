/*
 * Keeps one spawned GameObject per enabled DancingAvatar in the static Versus.DancingAvatars list,
 * placed horizontally by slot and shifted by the data context's XOffset. Each Update first creates
 * views for newly enabled avatars and removes views of avatars that became disabled and can change
 * avatar. It then places freshly created views, and finally moves loaded views whenever XOffset
 * changes. Base positions are stored per avatar, so the offset is added to the slot position
 * rather than accumulated. The last initialized view is exposed through Instance.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Games;
using Bellalin.Unity.Assets.Simulations;
using UnityEngine;
using Versus = Bellalin.Common.Models.Games.Versus;

namespace Bellalin.Unity.Assets.Games
{
	public class AvatarsView : ViewBase<Versus>
	{
		public GameObject PlayerPrefab;

		private float xOffset;
		private readonly Dictionary<DancingAvatar, GameObject> players = new Dictionary<DancingAvatar, GameObject>();
		private readonly Dictionary<DancingAvatar, Vector3> playerPositions = new Dictionary<DancingAvatar, Vector3>();
		/// <summary>
		/// Avatars whose views were just created and are still parked at x = 1000, waiting for
		/// DoFirstUpdate.
		/// </summary>
		private readonly Queue<DancingAvatar> needsFirstUpdate = new Queue<DancingAvatar>();

		public static AvatarsView Instance
		{
			get; private set;
		}

		protected override void OnInitialize()
		{
			AvatarsView.Instance = this;
		}

		public GameObject GetViewFor(DancingAvatar player)
		{
			if (players.ContainsKey(player))
			{
				return players[player];
			}
			else
			{
				return null;
			}
		}

		public void Update()
		{
			// Nothing is created or moved until a data context is assigned.
			if (DataContext == null)
			{
				return;
			}

			TryCreatePlayers();
			while (needsFirstUpdate.Count > 0)
			{
				DoFirstUpdate();
			}

			// Offsets are reapplied only when the value actually changes.
			if (DataContext.XOffset != xOffset)
			{
				xOffset = DataContext.XOffset;
				UpdatePlayerOffsets();
			}
		}

		private void DoFirstUpdate()
		{
			DancingAvatar player = needsFirstUpdate.Dequeue();
			GameObject playerGo = players[player];
			Vector3 initialPosition = playerPositions[player];

			// move it into place
			Vector3 newPosition = initialPosition;
			// Keeps the current local y and sets x to the slot base plus XOffset. For example,
			// slot 1 with XOffset 0.5 gives x = -2.108333 + 0.5 = -1.608333.
			newPosition.x += DataContext.XOffset;
			newPosition.y = playerGo.transform.localPosition.y;
			playerGo.transform.localPosition = newPosition;
		}

		private void UpdatePlayerOffsets()
		{
			foreach (DancingAvatar player in players.Keys)
			{
				// Views of avatars that are not yet loaded keep their current position until a
				// later XOffset change.
				if (player.IsLoaded)
				{
					// move it into place
					GameObject playerGo = players[player];
					Vector3 initialPosition = playerPositions[player];
					Vector3 newPosition = initialPosition;
					newPosition.x += xOffset;
					newPosition.y = playerGo.transform.localPosition.y;
					playerGo.transform.localPosition = newPosition;
				}
			}
		}

		/// <summary>
		/// Removing from the shared list while iterating relies on stepping i back, so the element
		/// shifted into index i is still visited.
		/// </summary>
		public void TryCreatePlayers()
		{
			List<DancingAvatar> characterAvatars = Versus.DancingAvatars;
			for (int i = 0; i < characterAvatars.Count; i++)
			{
				DancingAvatar player = characterAvatars[i];
				if (!players.ContainsKey(player))
				{
					if (player.IsEnabled)
					{
						GameObject view = Bellalin.Unity.Assets.ViewFactory.Create<DancingAvatar, ConfigureAvatarView>(player, PlayerPrefab, this.transform);
						view.name = "Player" + player.CharacterIndex;
						// Parked at x = 1000 until DoFirstUpdate places it later in the same
						// Update.
						view.transform.localPosition = new Vector3(1000, view.transform.localPosition.y);
						playerPositions[player] = GetPositionFor(player);
						players[player] = view;
						needsFirstUpdate.Enqueue(player);
						// Passing false leaves any sprite or text already on a non-Default sorting
						// layer where it is.
						GameObjectPlus.SetSortLayerRecursively(view, "AboveBoards", false);
					}
				}
				else
				{
					// A disabled avatar that cannot change avatar keeps its view and its list
					// entry.
					if (!player.IsEnabled && player.CanChangeAvatar)
					{
						players[player].GetComponent<ConfigureAvatarView>().CleanUpResources();
						GameObject.Destroy(players[player]);
						playerPositions.Remove(player);
						players.Remove(player);
						Versus.DancingAvatars.RemoveAt(i);
						i--; // rewind... so we get the updated "items".
					}
				}
			}
		}

		private Vector3 GetPositionFor(DancingAvatar player)
		{
			// With no session, or a single-player session, every avatar sits at the origin.
			if (DataContext.SessionManager == null || DataContext.SessionManager.CurrentSession == null || DataContext.SessionManager.CurrentSession.MaxPlayers == 1)
			{
				return Vector3.zero;
			}

			int slot = player.Slot;
			// Slots 0 to 3 are spaced about 4.216667 apart and centered on 0. Any other slot uses
			// the rightmost position.
			switch (slot)
			{
				case 0:
					return new Vector3(-6.325f, 0, 0);
				case 1:
					return new Vector3(-2.108333f, 0, 0);
				case 2:
					return new Vector3(2.108333f, 0, 0);
				default:
					return new Vector3(6.325f, 0, 0);
			}
		}
	}
}
