using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The message that will be serialized and sent to Raygun.io.
/// </summary>
namespace Mindscape.Raygun4Unity.Messages
{
    /// <summary>
    /// One frame of an error's stack trace, as reported to the crash service.
    /// </summary>
    public class RaygunErrorStackTraceLineMessage
    {
        public int LineNumber { get; set; }
        public string ClassName { get; set; }
        public string FileName { get; set; }
        public string MethodName { get; set; }
    }

    /// <summary>
    /// Payload of a crash report; every member is left null until a caller fills it in.
    /// </summary>
    public class RaygunMessageDetails
    {
        public string MachineName { get; set; }
        public string Version { get; set; }
        public RaygunErrorMessage Error { get; set; }
        public RaygunEnvironmentMessage Environment { get; set; }
        public RaygunClientMessage Client { get; set; }
        public IList<string> Tags { get; set; }
        public IDictionary UserCustomData { get; set; }
        public RaygunIdentifierMessage User { get; set; }
    }

    public class RaygunIdentifierMessage
    {
        /// <summary>
        /// Only Identifier is set here, so IsAnonymous starts false and the other fields start
        /// null.
        /// </summary>
        public RaygunIdentifierMessage(string user)
        {
            Identifier = user;
        }

        public string Identifier { get; set; }
        public bool IsAnonymous { get; set; }
        public string Email { get; set; }
        public string FullName { get; set; }
        public string FirstName { get; set; }
        public string UUID { get; set; }
    }

    public class RaygunMessage
    {
        /// <summary>
        /// OccurredOn is stamped when the message is built, in UTC, not when it is sent; Details is
        /// never null on a new message.
        /// </summary>
        public RaygunMessage()
        {
            OccurredOn = DateTime.UtcNow;
            Details = new RaygunMessageDetails();
        }

        public DateTime OccurredOn { get; set; }
        public RaygunMessageDetails Details { get; set; }
    }
}
