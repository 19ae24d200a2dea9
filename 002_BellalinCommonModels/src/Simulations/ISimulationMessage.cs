/*
 * Lists message kinds and a mutable message record. The record carries its type, Y, opacity
 * values, a finished flag, an untyped argument and platform types, and Start begins it.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;

namespace Bellalin.Common.Models.Simulations
{
    public enum SimulationMessageType
    {
        ChallengeCompleted,
        DropOut,
        PersonalBest,
        PickUpAndPlay,
        ResetPuzzle,
        SpeechBubble,
        InfinipuzzleSegment,
        ModifierNotification,
        WaitForRound,
    }

    public interface ISimulationMessage
    {
        SimulationMessageType Name { get; set; }
        float Y { get; set; }
        float Opacity { get; set; }
        float StartOpacity { get; set; }
        float TargetOpacity { get; set; }
        bool IsFinished { get; set; }
        /// <summary>
        /// Typed as object, so readers must cast it to whatever the sender stored.
        /// </summary>
        object Argument { get; set; }
        bool IsWide { get; set; }
        PlatformType PlatformInputType { get; set; }
        PlatformServicesType PlatformSystemType { get; set; }

        void Start();
    }
}
