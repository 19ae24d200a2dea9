using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Tracing;
using Mindscape.Raygun4Unity;
using Mindscape.Raygun4Unity.Messages;

namespace Tumblestone.PlatformSpecific.Reports
{
    /// <summary>
    /// Records each report as a Raygun message and hands the recorded ones to the Raygun client
    /// when published, one per step of the enumerator.
    /// </summary>
    internal sealed class RaygunCrashReporter : ICrashReporter
    {
        /// <summary>
        /// Reports wait here in the order recorded; nothing is sent until PublishReports.
        /// </summary>
        private readonly List<RaygunMessage> pendingReports = new List<RaygunMessage>();
        private RaygunClient client;

        public bool HasPendingReports
        {
            get { return this.pendingReports.Count > 0; }
        }

        public string BuildVersion { get; set; }

        public IPlayerProfile PrimaryUser { get; set; }

        public PlatformServicesType PlatformServiceType { get; set; }

        public void Setup()
        {
            // This must run before PublishReports, which sends through this client.
            this.client = new RaygunClient();
        }

        public void RecordReport(TraceComponent component, string message, string stacktrace)
        {
            var report = new RaygunMessage();
            report.Details.MachineName = Environment.MachineName;
            report.Details.Version = this.BuildVersion;
            report.Details.Tags = new List<string> { this.PlatformServiceType.ToString() };
            // A null trace gives no lines. The text is split on '\n', empty lines are dropped and
            // each line is trimmed, so "a\r\n\nb" gives two frames, a and b.
            report.Details.Error = new RaygunErrorMessage
            {
                ClassName = component.ToString(),
                Message = message,
                StackTrace = (stacktrace ?? string.Empty).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(line => new RaygunErrorStackTraceLineMessage { MethodName = line.Trim() }).ToArray()
            };
            if (this.PrimaryUser != null)
            {
                report.Details.User = new RaygunIdentifierMessage(this.PrimaryUser.PlayerId.ToString());
            }

            this.pendingReports.Add(report);
        }

        public IEnumerator PublishReports(bool shouldShutdown)
        {
            while (this.pendingReports.Count > 0)
            {
                // A report leaves the list only after Send returns, and one report is sent per
                // step of the enumerator.
                this.client.Send(this.pendingReports[0]);
                this.pendingReports.RemoveAt(0);
                yield return null;
            }
        }
    }
}
