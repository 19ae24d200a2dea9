/*
 * Wraps a network session id with value equality on NetworkId. ulong.MaxValue marks Empty, which
 * IsValid rejects and which LocalSession reports as its id. The explicit ulong cast exposes the
 * raw value, and ToString prints it.
 */
using System;

namespace Bellalin.Common.Models.Sessions
{
  public struct SessionId : IEquatable<SessionId>
  {
    public static readonly SessionId Empty = new SessionId(ulong.MaxValue);
    public readonly ulong NetworkId;
    public SessionId(ulong networkId = ulong.MaxValue)
    {
      NetworkId = networkId;
    }

    public static bool operator ==(SessionId x, SessionId y)
    {
      return x.Equals(y);
    }

    public static bool operator !=(SessionId x, SessionId y)
    {
      return !(x == y);
    }

    public static explicit operator ulong(SessionId other)
    {
      return other.NetworkId;
    }

    public bool IsValid()
    {
      return NetworkId != Empty.NetworkId;
    }

    public override int GetHashCode()
    {
      return NetworkId.GetHashCode();
    }

    public bool Equals(SessionId other)
    {
      return NetworkId == other.NetworkId;
    }

    public override bool Equals(object other)
    {
      return other is SessionId && Equals((SessionId) other);
    }

    public override string ToString()
    {
      return NetworkId.ToString();
    }
  }
}
