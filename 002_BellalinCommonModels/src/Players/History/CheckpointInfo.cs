/*
 * Carries the values PlayerHistory.RecordCheckpoint logs: a checkpoint type that, when None, skips
 * the rest, plus a virtual-pattern flag, two slot bytes and a random seed.
 */
using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Players.History
{
    public struct CheckpointInfo
    {
        public CheckpointType CheckpointType { get; set; }
        public bool IsPatternVirtual { get; set; }
        public byte FirstPatternSlot { get; set; }
        public byte SecondPatternSlot { get; set; }
        public int RandomSeed { get; set; }
    }
}
