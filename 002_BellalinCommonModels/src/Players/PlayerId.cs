/*
 * Identifies a player by type, a 64-bit network id and a 16-bit secondary id, and writes or reads
 * that identity in a compact binary form. A Network id with secondary id 0 acts as the parent;
 * other player types sharing its network id are its children, told apart by secondary ids issued
 * from a static counter. The wire form is a type byte, the network id, then the secondary id for
 * every type except Network. When an id equals a given parent, a single None byte stands in for
 * it. IsFake is never written, so any id read back is not fake.
 */
using System;
using System.IO;

namespace Bellalin.Common.Models.Players
{
    public struct PlayerId : IEquatable<PlayerId>
    {
        public static readonly PlayerId Empty = new PlayerId(PlayerType.None, 0, 0);

        /// <summary>
        /// Fake ids count down from here; the first call to GetFakePlayerId returns ulong.MaxValue
        /// - 1.
        /// </summary>
        private static ulong currentFakeId = ulong.MaxValue;

        public readonly ulong NetworkId;

        public readonly PlayerType PlayerType;

        public readonly ushort SecondaryId;

        public readonly bool IsFake;

        private static ushort nextSecondaryId;

        /// <summary>
        /// Reads the parent-relative form. A None type byte means the id is the parent itself, so
        /// all three fields are copied from parentPlayerId and nothing more is read.
        /// </summary>
        public PlayerId(BinaryReader reader, PlayerId parentPlayerId)
        {
            var playerType = (PlayerType)reader.ReadByte();

            if (playerType == PlayerType.None)
            {
                this.PlayerType = parentPlayerId.PlayerType;
                this.NetworkId = parentPlayerId.NetworkId;
                this.SecondaryId = parentPlayerId.SecondaryId;
            }
            else
            {
                var networkId = reader.ReadUInt64();

                this.PlayerType = playerType;
                this.NetworkId = networkId;

                if (PlayerType != PlayerType.Network)
                {
                    this.SecondaryId = reader.ReadUInt16();
                }
                else
                {
                    this.SecondaryId = 0;
                }
            }

            IsFake = false;
        }

        /// <summary>
        /// Reads the plain form: the chained call reads the type byte and then the network id in
        /// argument order, and the body then reads the secondary id for non-Network types.
        /// </summary>
        public PlayerId(BinaryReader reader)
            : this((PlayerType)reader.ReadByte(), reader.ReadUInt64(), 0)
        {
            if (PlayerType.Network != PlayerType)
            {
                SecondaryId = reader.ReadUInt16();
            }
        }

        public PlayerId(PlayerType playerType, ulong networkId, ushort secondaryId, bool isFake)
        {
            PlayerType = playerType;
            NetworkId = networkId;
            SecondaryId = secondaryId;
            IsFake = isFake;
        }

        public PlayerId(PlayerType playerType, ulong networkId, ushort secondaryId)
            : this(playerType, networkId, secondaryId, false)
        {
        }

        public bool HasParent
        {
            get
            {
                // Any nonzero secondary id counts as a child; the counter in GetNewPlayerId starts
                // issuing from 1.
                return SecondaryId != 0;
            }
        }

        public PlayerId ParentPlayer
        {
            get
            {
                // Assumes the parent is the Network id sharing this NetworkId, built with
                // secondary id 0 and not fake.
                return new PlayerId(PlayerType.Network, NetworkId, 0);
            }
        }

        public static PlayerId GetFakePlayerId()
        {
            return new PlayerId(PlayerType.Network, --currentFakeId, 0, true);
        }

        public static PlayerId GetNewPlayerId(PlayerType playerType, PlayerId parentPlayerId)
        {
            return new PlayerId(playerType, parentPlayerId.NetworkId, ++nextSecondaryId);
        }

        public static bool operator ==(PlayerId x, PlayerId y)
        {
            return x.Equals(y);
        }

        public static bool operator !=(PlayerId x, PlayerId y)
        {
            return !(x == y);
        }

        public void Serialize(BinaryWriter writer)
        {
            writer.Write((byte)PlayerType);
            writer.Write(NetworkId);

            if (PlayerType != PlayerType.Network)
            {
                writer.Write(SecondaryId);
            }
        }

        public void Serialize(BinaryWriter writer, PlayerId parentPlayerId)
        {
            if (parentPlayerId == this)
            {
                writer.Write((byte)PlayerType.None);
                return;
            }

            Serialize(writer);
        }

        /// <summary>
        /// IsFake is left out of the hash. Ids that differ only in IsFake are unequal but hash
        /// alike, which equality contracts allow.
        /// </summary>
        public override int GetHashCode()
        {
            return PlayerType.GetHashCode()
                ^ NetworkId.GetHashCode()
                ^ SecondaryId.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("{0}/{1}/{2}/{3}", PlayerType, NetworkId, SecondaryId, IsFake);
        }

        public bool Equals(PlayerId other)
        {
            return
                this.PlayerType == other.PlayerType &&
                this.NetworkId == other.NetworkId &&
                this.SecondaryId == other.SecondaryId &&
                this.IsFake == other.IsFake;
        }

        public override bool Equals(object other)
        {
            return other is PlayerId && Equals((PlayerId)other);
        }

        public bool IsChildOf(PlayerId other)
        {
            // Checks only the two types and NetworkId; neither side's SecondaryId plays any part.
            return
                this.PlayerType != PlayerType.Network &&
                other.PlayerType == PlayerType.Network &&
                this.NetworkId == other.NetworkId;
        }
    }
}
