namespace Bellalin.Unity.Assets
{
    using Bellalin.Common.Models.Tracing;
    using UnityEngine;

    /// <summary>
    /// Writes trace messages to the Unity log, each prefixed with its component.
    /// </summary>
    public class UnityTraceWriter : ITraceWriter
    {
        public void WriteDebug(TraceComponent component, string message, params object[] args)
        {
            Debug.Log(Format(component, message, args));
        }

        public void WriteInfo(TraceComponent component, string message, params object[] args)
        {
            // Info goes to the same log level as Debug.
            Debug.Log(Format(component, message, args));
        }

        public void WriteWarning(TraceComponent component, string message, params object[] args)
        {
            Debug.LogWarning(Format(component, message, args));
        }

        public void WriteError(TraceComponent component, string message, params object[] args)
        {
            Debug.LogError(Format(component, message, args));
        }

        private static string Format(TraceComponent component, string message, object[] args)
        {
            // The message is formatted only when args are given. With no args, braces are logged
            // as they are; with args, they must form valid format items or string.Format throws.
            return string.Format("[{0}] {1}", component, args != null && args.Length > 0 ? string.Format(message, args) : message);
        }
    }
}
