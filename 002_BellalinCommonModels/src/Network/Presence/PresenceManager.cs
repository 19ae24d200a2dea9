/*
 * Rate-limits the presence updates sent to the network for each local player profile. Each Update
 * asks the presence factory for changed data per profile and keeps only the newest pending
 * snapshot per network ID. Once a cooldown has run out, it sends the pending snapshots through the
 * transport. High-priority snapshots wait on a short cooldown and the rest on a longer one, and
 * both cooldowns restart after every actual send. SendPresenceChangedMessage also drops a snapshot
 * that IsEqual finds unchanged from the last one sent for that player.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network.Presence
{
  	public class PresenceManager
	{
		/// <summary>
		/// Cooldown for high-priority sends, started after any message goes out.
		/// </summary>
		private float minSecondsBetweenPresenceChangedCalls;
		/// <summary>
		/// Cooldown for low-priority sends, started after any message goes out; with 2 and 10, a
		/// high-priority change can follow a send after 2 seconds and a low-priority one only after
		/// 10.
		/// </summary>
		private float targetAverageSecondsBetweenPresenceChangedCalls;

		private INetworkTransport networkTransport;
		private INetworkMessageFactory networkMessageFactory;
		private IPresenceFactory presenceFactory;
		private IPlayerProfileManager profileManager;

		private float timeUntilNextAllowedHighPriorityChallengeCallback;
		private float timeUntilNextAllowedLowPriorityChallengeCallback;

		/// <summary>
		/// Newest unsent snapshot per player network ID; null means nothing is waiting, and a newer
		/// snapshot overwrites an older unsent one.
		/// </summary>
		private Dictionary<ulong, PresenceData?> latestPresenceDataToFireWhenReady;

		/// <summary>
		/// Last snapshot actually sent for each player, used as the baseline for dropping repeats.
		/// </summary>
		private Dictionary<ulong, PresenceData> previouslyFiredPresenceData;

		private PresenceDetailLevel presenceDetailLevel;

		public PresenceManager(
			PresenceDetailLevel presenceDetailLevel,
			float minSecondsBetweenPresenceChangedCalls,
			float targetAverageSecondsBetweenPresenceChangedCalls,
			INetworkTransport networkTransport, 
			INetworkMessageFactory networkMessageFactory,
			IPresenceFactory presenceFactory,
			IPlayerProfileManager profileManager
		)
		{
			this.presenceDetailLevel = presenceDetailLevel;
			this.minSecondsBetweenPresenceChangedCalls = minSecondsBetweenPresenceChangedCalls;
			this.targetAverageSecondsBetweenPresenceChangedCalls = targetAverageSecondsBetweenPresenceChangedCalls;
			this.networkTransport = networkTransport;
			this.networkMessageFactory = networkMessageFactory;
			this.presenceFactory = presenceFactory;
			this.profileManager = profileManager;

			// Cooldowns start at zero, so a pending snapshot can go out on the first Update.
			this.timeUntilNextAllowedHighPriorityChallengeCallback = 0f;
			this.timeUntilNextAllowedLowPriorityChallengeCallback = 0f;
			this.latestPresenceDataToFireWhenReady = new Dictionary<ulong, PresenceData?>();
			this.previouslyFiredPresenceData = new Dictionary<ulong, PresenceData>();
		}

		public void Update(float elapsedTime)
		{
			// Timers keep counting down even when reporting is disabled below, so they can be well
			// below zero when it resumes and allow an immediate send.
			this.timeUntilNextAllowedHighPriorityChallengeCallback -= elapsedTime;
			this.timeUntilNextAllowedLowPriorityChallengeCallback -= elapsedTime;

			if (this.networkTransport == null || presenceDetailLevel == PresenceDetailLevel.None)
			{
				return;
			}

			// The factory is queried for every profile on every call, whether or not a send is
			// allowed now.
			foreach (IPlayerProfile profile in this.profileManager.Profiles)
			{
				// Update the values of profile's presence
				PresenceData? presenceData = this.presenceFactory.GetChangedPresenceDataSinceLastQuery(profile.PlayerId);
				if (presenceData.HasValue)
				{					
					ulong playerNetworkId = profile.PlayerId.NetworkId;
					if (this.latestPresenceDataToFireWhenReady.ContainsKey(playerNetworkId))
					{
						this.latestPresenceDataToFireWhenReady[playerNetworkId] = presenceData.Value;
					}
					else
					{
						this.latestPresenceDataToFireWhenReady.Add(playerNetworkId, presenceData.Value);
					}
				}
			}
			// While both cooldowns are still running the send pass is skipped and pending data
			// stays queued.
			if (this.timeUntilNextAllowedHighPriorityChallengeCallback <= 0f || this.timeUntilNextAllowedLowPriorityChallengeCallback <= 0f )
			{				
				// Send all the presence that could not be sent because the previous
				// presence message hasn't expired yet
				foreach (IPlayerProfile profile in this.profileManager.Profiles)
				{
					ulong playerNetworkId = profile.PlayerId.NetworkId;
					if (this.latestPresenceDataToFireWhenReady.ContainsKey(playerNetworkId))
					{
						PresenceData? presenceData = this.latestPresenceDataToFireWhenReady[playerNetworkId];
						
						if (presenceData.HasValue)
						{	
							
							// A real send resets both timers inside SendPresenceChangedMessage, so
							// with positive cooldowns the later profiles in this pass wait, and at
							// most one message goes out per Update; a dropped duplicate leaves the
							// timers alone and lets the next profile try.
							if (presenceData.Value.IsHighPriorityPresence)
							{
								if (this.timeUntilNextAllowedHighPriorityChallengeCallback <= 0f)
								{
									this.SendPresenceChangedMessage(playerNetworkId, presenceData.Value);						
									// Cleared even when the send was dropped as a duplicate, so
									// the snapshot is not retried.
									latestPresenceDataToFireWhenReady[playerNetworkId] = null;
								}
							}
							else if(this.timeUntilNextAllowedLowPriorityChallengeCallback <= 0f)
							{
								
								this.SendPresenceChangedMessage(playerNetworkId, presenceData.Value);	
								latestPresenceDataToFireWhenReady[playerNetworkId] = null;
							}
						}
					}	
				}
				
			}
		}

		/// <summary>
		/// Compares against the last snapshot sent for the player at the configured detail level;
		/// the first snapshot for a player is always sent.
		/// </summary>
		private void SendPresenceChangedMessage(ulong playerNetworkId, PresenceData presenceData)
		{
			bool shouldNotFirePresenceChange = true;

			if (previouslyFiredPresenceData.ContainsKey(playerNetworkId))
			{
				// If we already fired presence change for this player, don't do it 
				// again if the presence data is the same
				bool areTheValuesTheSame = previouslyFiredPresenceData[playerNetworkId].IsEqual(
					presenceDetailLevel,
					presenceData.ModeType,
					presenceData.CurrentScore,
					presenceData.SessionState,
					presenceData.GameStateType,
					presenceData.LevelId,
					presenceData.StarRating,
					presenceData.SessionPrivacy,
					presenceData.NumberOfOpenSlots
				);

				if (!areTheValuesTheSame)
				{
					shouldNotFirePresenceChange = false;

					// The baseline moves only when a message is sent; under ShortScoped, levels
					// going 1200, 1250, 1300 drop 1250 (same hundred as 1200) but send 1300.
					previouslyFiredPresenceData[playerNetworkId] = presenceData;
				}
			}
			else
			{
				shouldNotFirePresenceChange = false;

				previouslyFiredPresenceData.Add(playerNetworkId, presenceData);
			}

			if (!shouldNotFirePresenceChange)
			{
				// The message is addressed with the snapshot's own PlayerId rather than the
				// network ID key.
				var message = networkMessageFactory.CreateNetworkPresenceChange(presenceData.PlayerId, presenceData);
				networkTransport.SendServiceMessage(message);
				// Both cooldowns restart after any send, whatever its priority.
				timeUntilNextAllowedHighPriorityChallengeCallback = this.minSecondsBetweenPresenceChangedCalls;
				timeUntilNextAllowedLowPriorityChallengeCallback = this.targetAverageSecondsBetweenPresenceChangedCalls;
			}
		}
	}
}
