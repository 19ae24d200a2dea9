/*
 * Carries a round transition to RoundChange subscribers: its kind, the winner (null when there is
 * none), a taunt byte and a round id.
 */
using Bellalin.Common.Models.Players;
using System;

namespace Bellalin.Common.Models.Sessions
{
  public sealed class RoundChangeEventArgs : EventArgs
  {
    public readonly RoundChangeType RoundChangeType;
    public readonly IPlayer Winner;
    public readonly int RoundId;
    public readonly byte Taunt;
    public RoundChangeEventArgs(RoundChangeType roundChangeType, IPlayer winner, byte taunt, int roundId)
    {
      RoundChangeType = roundChangeType;
      Winner = winner;
      Taunt = taunt;
      RoundId = roundId;
    }
  }
}
