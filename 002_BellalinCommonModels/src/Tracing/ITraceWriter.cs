/*
 * Declares a tracing sink with one write method per severity, each tagged with a component,
 * alongside enums naming trace levels and components.
 */
using System;

namespace Bellalin.Common.Models.Tracing
{
    public interface ITraceWriter
    {
        /// <summary>
        /// Each args parameter is a params array, so callers may pass any number of extra values
        /// after the message, or none, which yields an empty array.
        /// </summary>
        void WriteDebug(TraceComponent component, string message, params object[] args);
        void WriteInfo(TraceComponent component, string message, params object[] args);
        void WriteWarning(TraceComponent component, string message, params object[] args);
        void WriteError(TraceComponent component, string message, params object[] args);
    }

    #region Enum: TraceLevel

    /// <summary>
    /// Underlying values follow declaration order from None = 0, so Error = 2 and Info = 4, and
    /// numeric comparisons see that order.
    /// </summary>
    public enum TraceLevel
    {
        None,
        Debug,
        Error,
        Warning,
        Info
    }

    #endregion
    
    #region Enum: TraceComponent

    /// <summary>
    /// Values are implicit, so inserting a member shifts the number of every later member and
    /// changes what any stored or cast value means.
    /// </summary>
    public enum TraceComponent
    {
        None,
        Debug,
        Entitlements,
        Simulation,
        Persistence,
        Profile,
        Session,
        Game,
        Block,
        Network,
        Board,
        Match,
        Versus,
        Brains,
        Error,
        Final,
        Overworld,
        Scores,
        Input,
        Achievements,
        Configuring,
        NetworkSessionFinder,
        Menu,
        Playing,
        Ship,
        Scoreboard,
        Views,
        Sounds,
        Steam,
        Resources,
        Application,
        Xbox,
        XboxRTA,
        XboxSession,
        PLM,
        XboxChat,
        Brag,
        WiiU,
        Strings,
        WiiUTouch,
        WiiUNet,
        PSN,
        PSVita,
        DancingAvatar,
        Pedestal,
        FinalShot,
        Crash,
        ViewMemory,
        ThirdPartyServices,
        FirstPartyServices,
        PracticePuzzles,
        FloatingBlocker,
        Core,
        Popups
    }

    #endregion
}
