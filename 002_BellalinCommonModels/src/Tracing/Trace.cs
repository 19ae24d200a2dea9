using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Reports;

namespace Bellalin.Common.Models.Tracing
{
    /// <summary>
    /// The model's log. Messages go to Writer by level, for the components DefineFilters lets
    /// through; with UseAnalytics an error is also recorded as an analytics event.
    /// </summary>
    public static class Trace
    {
        private static readonly HashSet<TraceComponent> Filters = new HashSet<TraceComponent>();

        public static ITraceWriter Writer { get; set; }

        public static List<ICrashReporter> CrashReporters { get; set; }

        public static bool UseAnalytics { get; set; }

        /// <summary>
        /// Lets every component through.
        /// </summary>
        public static void DefineFilters()
        {
            foreach (TraceComponent component in Enum.GetValues(typeof(TraceComponent)))
            {
                Filters.Add(component);
            }
        }

        public static void Log(TraceLevel level, TraceComponent component, string message, params object[] args)
        {
            if (UseAnalytics && level == TraceLevel.Error)
            {
                Analytics.AddEvent(message, args);
            }

            if (Writer == null || !Filters.Contains(component))
            {
                return;
            }

            switch (level)
            {
                case TraceLevel.Debug:
                    Writer.WriteDebug(component, message, args);
                    break;
                case TraceLevel.Info:
                    Writer.WriteInfo(component, message, args);
                    break;
                case TraceLevel.Warning:
                    Writer.WriteWarning(component, message, args);
                    break;
                case TraceLevel.Error:
                    Writer.WriteError(component, message, args);
                    break;
            }
        }

        /// <summary>
        /// Logs message as an error when condition is false.
        /// </summary>
        public static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                Log(TraceLevel.Error, TraceComponent.Error, message);
            }
        }
    }
}
