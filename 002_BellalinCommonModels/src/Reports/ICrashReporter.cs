/*
 * Crash reporting contract. RecordReport stores a report with its component, message and stack
 * trace, and PublishReports returns an IEnumerator that a caller steps with MoveNext. Setup comes
 * before use, and HasPendingReports tells whether reports are waiting.
 */
namespace Bellalin.Common.Models.Reports
{
	using Bellalin.Common.Models.PlatformServices;
	using Bellalin.Common.Models.Players.Profiles;
	using Bellalin.Common.Models.Tracing;
	using System.Collections;
	public interface ICrashReporter
	{
		bool HasPendingReports
		{
			get;
		}
		string BuildVersion
		{
			get;
			set;
		}
		IPlayerProfile PrimaryUser
		{
			get;
			set;
		}
		PlatformServicesType PlatformServiceType
		{
			get;
			set;
		}
		void Setup();
		void RecordReport(TraceComponent component, string message, string stacktrace);
		IEnumerator PublishReports(bool shouldShutdown);
	}
}
