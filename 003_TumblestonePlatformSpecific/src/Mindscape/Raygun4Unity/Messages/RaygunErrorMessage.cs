namespace Mindscape.Raygun4Unity.Messages
{
    /// <summary>
    /// The error of a crash report: where it was raised, its text and its stack trace.
    /// </summary>
    public class RaygunErrorMessage
    {
        public string ClassName { get; set; }
        public string Message { get; set; }
        public RaygunErrorStackTraceLineMessage[] StackTrace { get; set; }
    }

    /// <summary>
    /// Details of the machine a report came from; none are collected here.
    /// </summary>
    public class RaygunEnvironmentMessage
    {
    }

    /// <summary>
    /// Details of the reporting client; none are collected here.
    /// </summary>
    public class RaygunClientMessage
    {
    }
}
