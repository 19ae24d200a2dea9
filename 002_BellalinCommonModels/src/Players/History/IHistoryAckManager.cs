/*
 * Contract for acknowledgement bookkeeping of player history. It holds one HistoryAck per
 * PlayerId, maintained through AddPlayer, RemovePlayer, ClearAcks and UpdateAcks. Separate tick
 * counters track history, state history and added rows, and flags mark dirtiness and whether an
 * ack of an ack is needed.
 */
namespace Bellalin.Common.Models.Players.History
{
	using System.Collections.Generic;
	public interface IHistoryAckManager
	{
		IEnumerable<HistoryAck> Acks
		{
			get;
		}
		bool IsAckAckNeeded
		{
			get;
			set;
		}
		bool IsDirty
		{
			get;
			set;
		}
		bool NeedsStats
		{
			get;
			set;
		}
		uint AckAck
		{
			get;
			set;
		}
		uint AckTick
		{
			get;
			set;
		}
		uint HistoryTick
		{
			get;
			set;
		}
		bool IsStateAckAckNeeded
		{
			get;
			set;
		}
		int UnsolicitedAckAcks
		{
			get;
			set;
		}
		uint StateAckAck
		{
			get;
			set;
		}
		uint StateAckTick
		{
			get;
			set;
		}
		uint StateHistoryTick
		{
			get;
			set;
		}
		uint RowsToAdd
		{
			get;
			set;
		}
		uint RowsTick
		{
			get;
			set;
		}
		PlayerId RowsFromPlayer
		{
			get;
			set;
		}
		HistoryAck GetHistoryAck(PlayerId playerId);
		void AddPlayer(PlayerId playerId);
		void RemovePlayer(PlayerId playerId);
		void ClearAcks();
		void UpdateAcks(IEnumerable<HistoryAck> acks);
	}
}
