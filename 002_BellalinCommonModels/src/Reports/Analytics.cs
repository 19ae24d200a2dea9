/*
 * Defines data-contract models for analytics events and crash reports, plus a static Analytics
 * recorder. Analytics.AddEvent formats a message, stamps it with the current local time and the
 * static UniqueId and SessionId, and appends it to the shared Events list. That list can then be
 * serialized as one AnalyticEvents contract. CrashReport bundles log data, exception text and
 * version strings with a nested DeviceReport and ScreenReport. The Id and foreign-key properties
 * carry no DataMember attribute, so the data contract serializer leaves them out of the serialized
 * form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace  Bellalin.Common.Models.Reports
{
    /// <summary>
    /// One recorded event; AddEvent fills every member except Id, which stays at its default of 0.
    /// </summary>
    [DataContract]
    public class AnalyticEvent
    {
        #region Properties (5)

        [DataMember]
        public int Id
        {
            get;
            set;
        }

        [DataMember]
        public string Name
        {
            get;
            set;
        }
        [DataMember]
        public string UserId
        {
            get;
            set;
        }

        [DataMember]
        public string SessionId
        {
            get;
            set;
        }

        [DataMember]
        public DateTime Time
        {
            get;
            set;
        }

        #endregion Properties

    }

    /// <summary>
    /// Process-wide event recorder: every caller shares the same Events instance and identifiers
    /// through static properties, so assigning Events, UniqueId or SessionId changes what all later
    /// events use.
    /// </summary>
    static public class Analytics
    {
        #region Constructors (1)

        /// <summary>
        /// Runs once, before the class is first used. SessionId gets a fresh Guid, so each
        /// initialization of the type starts a new session. UniqueId holds the string form of
        /// Guid.Empty until a caller assigns its own value.
        /// </summary>
        static Analytics()
        {
            Events = new AnalyticEvents();
            UniqueId = Guid.Empty.ToString();
            SessionId = Guid.NewGuid().ToString();
            DisableAnalytics = false;
        }

        #endregion Constructors

        #region Properties (4)

        static public string UniqueId { get; set; }
        static public string SessionId { get; set; }
        static public AnalyticEvents Events { get; set; }
        /// <summary>
        /// When true, AddEvent returns without recording, but events already in Events are kept.
        /// </summary>
        static public bool DisableAnalytics { get; set; }

        #endregion Properties

        #region Methods (1)

        // Public Methods (1) 

        [Conditional("TRACE")]
        static public  void AddEvent(string name, params object[] args)
        {
            // Because of Conditional("TRACE"), calls to AddEvent are left out at compile time in
            // code built without the TRACE symbol, so this check only runs in TRACE builds.
            if (DisableAnalytics)  return ;

            // name is a composite format string: AddEvent("Level {0} won in {1}s", 3, 42) records
            // "Level 3 won in 42s". A placeholder index beyond args throws FormatException, and
            // nothing is added. Time is local DateTime.Now, not UTC.
            Events.Events.Add(new AnalyticEvent
            {
                Name = String.Format(name, args), 
                Time = DateTime.Now, 
                UserId = UniqueId, 
                SessionId = SessionId
            });
        }
        #endregion Methods

    }

    /// <summary>
    /// Wrapper that lets the event list travel as a single data contract; the constructor makes
    /// Events start empty rather than null.
    /// </summary>
    [DataContract]
    public class AnalyticEvents
    {
        #region Constructors (1)

        public AnalyticEvents()
        {
            Events = new List<AnalyticEvent>();
        }

        #endregion Constructors

        #region Properties (1)

        [DataMember]
        public List<AnalyticEvent> Events
        {
            get;
            set;
        }

        #endregion Properties
    }

    [DataContract]
    public class CrashReport
    {
        #region Properties (15)

        /// <summary>
        /// Id, DeviceReportId and ScreenReportId have no DataMember, so they are not serialized
        /// with the report.
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        public int DeviceReportId { get; set; }

        public int ScreenReportId { get; set; }

        [DataMember]
        public byte[] LogFileData
        {
            get;
            set;
        }

        [DataMember]
        public string Traces
        {
            get;
            set;
        }

        [DataMember]
        public string Message
        {
            get;
            set;
        }

        [DataMember]
        public string StackTrace
        {
            get;
            set;
        }

        [DataMember]
        public string UnityVersion
        {
            get;
            set;
        }
        [DataMember]
        public string GameVersion
        {
            get;
            set;
        }

        [DataMember]
        public DateTime Time
        {
            get;
            set;
        }

        [DataMember]
        public string BugId
        {
            get;
            set;
        }

        [DataMember]
        public bool IsFixed
        {
            get;
            set;
        }

        [DataMember]
        public string UniqueIdentifier
        {
            get;
            set;
        }

        [DataMember]
        public virtual DeviceReport Device
        {
            get;
            set;

        }

        [DataMember]
        public virtual ScreenReport Screen
        {
            get;
            set;
        }
        #endregion Properties
    }

    /// <summary>
    /// List wrapper in the same pattern as AnalyticEvents; Reports starts empty rather than null.
    /// </summary>
    [DataContract]
    public class CrashReports
    {
        #region Properties (1)

        [DataMember]
        public List<CrashReport> Reports
        {
            get;
            set;
        }
        #endregion Properties

        #region Constructors (1)

        public CrashReports()
        {
            Reports = new List<CrashReport>();
        }

        #endregion Constructors
    }

    [DataContract]
    public class DeviceReport
    {
        #region Properties (8)

        /// <summary>
        /// Like ScreenReport.Id, this has no DataMember, so it is left out when the device report
        /// is serialized.
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        [DataMember]
        public string Model
        {
            get;
            set;
        }

        [DataMember]
        public string Type
        {
            get;
            set;
        }

        [DataMember]
        public string UniqueIdentifier
        {
            get;
            set;
        }

        [DataMember]
        public string OperatingSystem
        {
            get;
            set;
        }

        [DataMember]
        public int SystemMemorySize
        {
            get;
            set;
        }

        [DataMember]
        public int ProcessorCount
        {
            get;
            set;
        }

        [DataMember]
        public string ProcessorType
        {
            get;
            set;
        }

        #endregion Properties
    }

    [DataContract]
    public class ScreenReport
    {
        #region Properties (9)

        public int Id
        {
            get;
            set;
        }

        [DataMember]
        public int Width
        {
            get;
            set;
        }

        [DataMember]
        public int Height
        {
            get;
            set;
        }

        [DataMember]
        public float Dpi
        {
            get;
            set;
        }

        [DataMember]
        public bool IsFullScreen
        {
            get;
            set;
        }

        [DataMember]
        public string GraphicsDeviceName
        {
            get;
            set;
        }

        [DataMember]
        public string GraphicsDeviceVendor
        {
            get;
            set;
        }

        [DataMember]
        public int GraphicsMemorySize
        {
            get;
            set;
        }
        [DataMember]
        public int MaxTextureSize
        {
            get;
            set;
        }
        #endregion Properties
    }
}
