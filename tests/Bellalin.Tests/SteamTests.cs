/*
 * Tests the Steam-backed services against Steamworks classes whose data and network folders point
 * into a fresh temporary folder: the player repository, entitlements, achievements, leaderboards,
 * the direct and service network transports, and joining a lobby. xUnit builds a new instance for
 * each test, so the constructor gives each test its own folders and Dispose deletes them
 * afterwards. SteamAPI's folders are static, so each test's settings replace the last test's. Work
 * that finishes asynchronously is driven by calling Update or SteamAPI.RunCallbacks a fixed number
 * of times, and the assertions then read the files or answers it produced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Steamworks;
using Tumblestone.PlatformSpecific.Achievements;
using Tumblestone.PlatformSpecific.Entitlements;
using Tumblestone.PlatformSpecific.Network;
using Tumblestone.PlatformSpecific.Persistence;
using Tumblestone.PlatformSpecific.Players;
using Tumblestone.PlatformSpecific.Players.Profiles;
using Xunit;

namespace Bellalin.Tests
{
    /// <summary>
    /// Part 003's Steam services on the Steam stand-in, each test in folders of its own.
    /// </summary>
    public class SteamTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance's folder name is
        /// unique and safe for a path.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SteamTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this id is read before the
        /// folders below are set.
        /// </summary>
        private readonly PlayerId me = SteamUser.GetSteamID().ToPlayerId();

        public SteamTests()
        {
            // Both folders sit under the per-test folder, so Dispose removes everything the
            // Steamworks classes wrote.
            SteamAPI.DataFolder = Path.Combine(this.folder, "steam");
            SteamAPI.NetworkFolder = Path.Combine(this.folder, "network");
        }

        public void Dispose()
        {
            // A test may never have created the folder, so it is only deleted when it exists; the
            // true flag deletes it with all its contents.
            if (Directory.Exists(this.folder))
            {
                Directory.Delete(this.folder, true);
            }
        }

        /// <summary>
        /// Asks the tier straight from the Steam ownership answers, past the manager's cache.
        /// </summary>
        private sealed class EntitlementProbe : SteamEntitlementManager
        {
            /// <summary>
            /// Exposes the protected lookup so the test can ask for a player's tier directly.
            /// </summary>
            public Entitlement For(PlayerId playerId)
            {
                return this.GetPlayersEntitlement(playerId);
            }
        }

        [Fact]
        public void ProfileSavedBySteamPlayerRepositoryLoadsBack()
        {
            SteamPlayerRepository repository;
            // The repository comes back through the out parameter so the test can save with it and
            // pump its Update.
            var saver = this.PrimaryProfile(out repository);
            saver.PlayerSettings.MusicVolume = 3;
            bool saved = false;
            repository.Save(saver, saver.PlayerId, () => saved = true, true);
            // Pumps at most 20 frames of 0.1 seconds and stops as soon as the save callback has
            // set the flag.
            for (int frame = 0; frame < 20 && !saved; frame++)
            {
                repository.Update(0.1f);
            }

            Assert.True(saved);
            // The cloud file is named after the player's network id plus ".cloud".
            Assert.True(SteamRemoteStorage.FileExists(this.me.NetworkId + ".cloud"));
            // A new repository and factory load the profile again from the same saves folder, so
            // the 3 has to come from what was saved.
            Assert.Equal(3, this.PrimaryProfile(out repository).PlayerSettings.MusicVolume);
        }

        [Fact]
        public void EntitlementIsUnpaidUntilTheTestGrantsTheApps()
        {
            var entitlements = new EntitlementProbe();
            // With neither app owned the answer is the shared viral entitlement instance, which is
            // why Assert.Same is used.
            Assert.Same(Entitlement.ViralEntitlement, entitlements.For(this.me));

            SteamApps.SetOwned(new AppId_t(484910), true);
            SteamApps.SetOwned(new AppId_t(484920), true);
            // Ownership is static state, so the finally block clears both flags even when the
            // assertion fails, keeping later tests unpaid.
            try
            {
                Assert.Same(Entitlement.FullEntitlement, entitlements.For(this.me));
            }
            finally
            {
                SteamApps.SetOwned(new AppId_t(484910), false);
                SteamApps.SetOwned(new AppId_t(484920), false);
            }
        }

        [Fact]
        public void CompletedAchievementReachesTheAchievementsFile()
        {
            var tracker = new SteamEventTracker(new SteamEntitlementManager());
            tracker.SetPrimaryUser(this.me);
            // Runs one round of pending callbacks after the primary user is set and before the
            // achievement is reported.
            SteamAPI.RunCallbacks();

            tracker.AchievementComplete(this.me, AchievementId.Heartbeat333);
            // One Update of 0.1 seconds must be enough for the achievement to reach the file.
            tracker.Update(0.1f);

            // The achievements file is read line by line, and one line must be the achievement's
            // name.
            Assert.Contains("Heartbeat333", File.ReadAllLines(SteamUserStats.AchievementsFile));
        }

        [Fact]
        public void AddedScoreReachesTheLeaderboardFile()
        {
            var leaderboards = new SteamLeaderboardManager(new NetworkMessageFactory());
            NetworkMessage answer = null;
            leaderboards.MessageReceived += (sender, args) => answer = args.Message;

            // The score is 1234 from player 2 on SteamLinux for the Marathon board; the 0 argument
            // does not appear in the file line checked below.
            leaderboards.AddScore(new NetworkScoreNetworkMessage(this.me, 2, PlatformServicesType.SteamLinux, ScoreboardId.Marathon, 0, 1234));
            SteamAPI.RunCallbacks();
            // Two rounds of callbacks run; by then both the file line and the answer must exist.
            SteamAPI.RunCallbacks();

            // Each leaderboard line reads network id, score, the player number and the platform as
            // an integer, so this expects "<id> 1234 2 <SteamLinux value>".
            Assert.Equal(this.me.NetworkId + " 1234 2 " + (int)PlatformServicesType.SteamLinux, File.ReadAllText(SteamUserStats.LeaderboardFile("Marathon")).Trim());
            // Adding a score is answered with a score list message.
            Assert.Equal(NetworkMessageType.NetworkScoreList, answer.MessageType);
        }

        [Fact]
        public void ScoresAndAQueryQueuedBeforeTheLeaderboardIsFoundAreEachAnsweredOnce()
        {
            var leaderboards = new SteamLeaderboardManager(new NetworkMessageFactory());
            var answers = new List<ScoreboardType>();
            // Records only the board type of each score list answer, in the order the answers
            // arrive.
            leaderboards.MessageReceived += (sender, args) => answers.Add(((NetworkScoreListNetworkMessage)args.Message).ScoreboardType);

            leaderboards.AddScore(new NetworkScoreNetworkMessage(this.me, 2, PlatformServicesType.SteamLinux, ScoreboardId.Marathon, 0, 1234));
            leaderboards.AddScore(new NetworkScoreNetworkMessage(this.me, 2, PlatformServicesType.SteamLinux, ScoreboardId.Marathon, 0, 1500));
            leaderboards.QueryScores(new QueryScoresNetworkMessage(NetworkMessageType.NetworkQueryScores, this.me, ScoreboardId.Marathon, ScoreboardType.Global, 0, 10));
            // Ten rounds of callbacks give the leaderboard lookup and every queued request time to
            // finish.
            for (int frame = 0; frame < 10; frame++)
            {
                SteamAPI.RunCallbacks();
            }

            // Each of the two scores gets one PersonalBest answer and the query gets one Global
            // answer, in the order they were queued, with none repeated.
            Assert.Equal(new[] { ScoreboardType.PersonalBest, ScoreboardType.PersonalBest, ScoreboardType.Global }, answers);
        }

        [Fact]
        public void TwoTransportsExchangeANetworkMessage()
        {
            var messages = new NetworkMessageFactory();
            var sender = new SteamNetworkTransport(messages, null);
            // A second transport in the same process receives what the first one sends.
            var receiver = new SteamNetworkTransport(messages, null);
            NetworkMessage received = null;
            receiver.MessageReceived += (source, args) => received = args.Message;

            sender.SendDirectMessage(messages.CreateRemoveProfile(this.me, this.me), this.me);
            // The receiver delivers the message to its subscribers during its own Update.
            receiver.Update(0.1f);

            Assert.Equal(this.me, ((RemoveProfileNetworkMessage)received).Player);
        }

        [Fact]
        public void ASessionListWhoseFirstLobbyWasTakenIsSentWhole()
        {
            var messages = new NetworkMessageFactory();
            var sender = new SteamNetworkTransport(messages, null);
            var receiver = new SteamNetworkTransport(messages, null);
            NetworkMessage received = null;
            receiver.MessageReceived += (source, args) => received = args.Message;
            // Writes a list the way SessionList reads it: a ushort count of 2, then the ulong ids
            // 11 and 12.
            var found = new MemoryStream();
            var writer = new BinaryWriter(found);
            writer.Write((ushort)2);
            writer.Write(11UL);
            writer.Write(12UL);
            found.Position = 0;
            ISessionList lobbies = new SessionList(new BinaryReader(found));
            SessionId lobby;
            // Consumes the first id, so the list's read position is past lobby 11 before it is
            // sent.
            lobbies.GetNextSessionId(out lobby);

            sender.SendDirectMessage(messages.CreateNetworkSessionList(lobbies), this.me);
            receiver.Update(0.1f);

            ISessionList sent = ((NetworkSessionListNetworkMessage)received).SessionsFound;
            // The received list still holds both lobbies and reads from the first one, so the sent
            // list ignores the position the sender had reached.
            Assert.Equal(2, sent.Count);
            Assert.True(sent.GetNextSessionId(out lobby));
            Assert.Equal(11UL, lobby.NetworkId);
            Assert.True(sent.GetNextSessionId(out lobby));
            Assert.Equal(12UL, lobby.NetworkId);
        }

        [Fact]
        public void PacketsFromOneSenderInOneFrameAreAllReceivedInOrder()
        {
            var messages = new NetworkMessageFactory();
            var sender = new SteamNetworkTransport(messages, null);
            var receiver = new SteamNetworkTransport(messages, null);
            var received = new List<PlayerId>();
            receiver.MessageReceived += (source, args) => received.Add(((RemoveProfileNetworkMessage)args.Message).Player);
            // A second player whose network id is one above the test user's, so the two messages
            // can be told apart.
            var other = new PlayerId(PlayerType.Network, this.me.NetworkId + 1, 0);

            sender.SendDirectMessage(messages.CreateRemoveProfile(this.me, this.me), this.me);
            sender.SendDirectMessage(messages.CreateRemoveProfile(this.me, other), this.me);
            receiver.Update(0.1f);

            // Both packets sent before one Update arrive in that single Update, in the order they
            // were sent.
            Assert.Equal(new[] { this.me, other }, received);
        }

        [Fact]
        public void ALobbyOfAnotherVersionIsLeftWhenItsJoinIsRefused()
        {
            // Another player's lobby, in the stand-in's lobby files, published by another version.
            const ulong Lobby = 0x0182000000000007UL, Owner = 0x0110000100000009UL;
            // The lobby file goes in the network folder's "lobbies" directory and is named after
            // the lobby id with ".json".
            string lobbies = Directory.CreateDirectory(Path.Combine(this.folder, "network", "lobbies")).FullName;
            // The lobby has the owner as its only member and a limit of 4, and its version entry
            // under LobbyDataVersion is "0".
            File.WriteAllText(Path.Combine(lobbies, Lobby + ".json"), "{\"Members\":[" + Owner + "],\"Info\":{\"Owner\":" + Owner + ",\"Type\":2,\"Limit\":4,\"Data\":{\"" + NetworkSession.LobbyDataVersion + "\":\"0\"}}}");
            var messages = new NetworkMessageFactory();
            // The service transport wraps a direct transport built on the same message factory.
            var transport = new SteamServiceNetworkTransport(messages, new SteamNetworkTransport(messages, null));
            NetworkSessionNetworkMessage refused = null;
            transport.MessageReceived += (source, args) => refused = args.Message as NetworkSessionNetworkMessage;

            transport.SendServiceMessage(messages.CreateNetworkJoinSession(new SessionId(Lobby), new[] { this.me }, new[] { 0 }));
            // One round of callbacks completes the join attempt and delivers the refusal.
            SteamAPI.RunCallbacks();

            Assert.Equal(SessionState.ErrorWrongVersion, refused.Error);
            // After the refusal the test user is no longer a member, so only the owner is counted.
            Assert.Equal(1, SteamMatchmaking.GetNumLobbyMembers(new CSteamID(Lobby)));
        }

        /// <summary>
        /// The primary profile as the game makes it: loaded through a new Steam repository.
        /// </summary>
        private IPlayerProfile PrimaryProfile(out SteamPlayerRepository repository)
        {
            // Every call builds a new repository on the same saves folder, so a second call reads
            // back what the first one saved.
            repository = new SteamPlayerRepository(Path.Combine(this.folder, "saves"), GameServiceSettings.GetNullGameServiceSettings());
            var factory = new SteamProfileFactory(null, null, repository, PlatformServicesType.SteamLinux, new SteamEntitlementManager(), null);
            // One repository Update runs before the primary profile is read from the factory's
            // profile manager.
            repository.Update(0.1f);
            return factory.ProfileManager.PrimaryProfile;
        }
    }
}
