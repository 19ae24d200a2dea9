/*
 * Numbers every network message kind in a single byte.
 */
namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// Values run from 0 (Introduction) to 48 (NetworkSessionRankChange). Every number is implicit
    /// except SettingsChange, so inserting or reordering members shifts all later values for any
    /// code or data that depends on them.
    /// </summary>
    public enum NetworkMessageType : byte
    {
        Introduction,
        IntroductionWithData,
        SlotChange,
        RemoveProfile,
        VoiceData,
        LobbyState,
        /// <summary>
        /// Set explicitly to 7, which leaves 6 unused after LobbyState at 5. Members after it
        /// continue from 7: for example, GameState is 8 and InputWindow is 10.
        /// </summary>
        SettingsChange = 7,
        GameState,
        MatchAction,
        InputWindow,
        InputWindowWithVoiceData,
        NetworkCreateSession,
        NetworkJoinSession,
        NetworkLeaveSession,
        NetworkPlayerConnected,
        NetworkPlayerDisconnected,
        NetworkSessionConnected,
        NetworkSessionDisconnected,
        NetworkSessionDataChange,
        NetworkPlayerDataChange,
        NetworkQuerySessions,
        NetworkSessionList,
        NetworkSessionHostChange,
        NetworkSessionMemberChange,
        NetworkPresenceChange,
        InputWindowWithGameState,
        InputWindowWithVoiceDataAndGameState,
        PlayerOutOfSync,
        InputWindowWithStats,
        NetworkQueryScores,
        NetworkScoreAdd,
        NetworkScoreList,
        StateWindow,
        StateWindowWithVoiceData,
        NetworkQuerySessionsCancel,
        NetworkChatStart,
        NetworkChatAddPlayer,
        NetworkChatRemovePlayer,
        NetworkChatMutePlayer,
        NetworkChatUnmutePlayer,
        NetworkChatPlayerIsTalking,
        NetworkChatPlayerIsQuiet,
        NetworkEventGameStart,
        NetworkEventGameStop,
        NetworkChatPlayerIsMuted,
        Heartbeat,
        NetworkQueryScoresCancel,
        NetworkSessionRankChange
    }
}
