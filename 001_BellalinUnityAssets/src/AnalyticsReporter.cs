/*
 * Loads stored analytics events into the shared in-memory list when the object wakes, then uploads
 * them as XML to the repository URL from a coroutine. Awake has to run first, because it fills the
 * repository fields that PublishReports and UploadReports read. Both Awake and PublishReports skip
 * all work when analytics are turned off in the platform settings.
 */
using System.Collections;
using System.Collections.Generic;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Reports;
using Bellalin.Unity.Assets.Games;
using UnityEngine;

namespace Bellalin.Unity.Assets
{
	public class AnalyticsReporter : MonoBehaviour
	{
		private LocalAnalyticEventRepository repository;
		private ILogFileRepository logFileRepository;

		/// <summary>
		/// Set in Awake, so it refers to the reporter that woke most recently.
		/// </summary>
		public static AnalyticsReporter Instance { get; private set; }

		public AnalyticsReporter()
		{
		}

		public bool HasPendingEvents
		{
			get
			{
				return Analytics.Events.Events.Count > 0;
			}
		}

		public void Awake()
		{
			Instance = this;

			if (PlatformServicesView.Instance.GameServiceSettings.UseAnalytics)
			{
				this.repository = PlatformServicesView.Instance.AnalyticsRepository;
				this.logFileRepository = PlatformServicesView.Instance.LogFileRepository;
				AnalyticEvents reports = this.repository.LoadReports();

				foreach (AnalyticEvent reportEntry in reports.Events)
				{
					Analytics.Events.Events.Add(reportEntry);
				}

				this.StartCoroutine(this.PublishReports(false));
			}
		}

		/// <summary>
		/// Events are cleared from memory and from storage only after an upload that reports no
		/// error, so a failed upload is tried again on the next call. The shutdown notice goes out
		/// whether or not anything was uploaded.
		/// </summary>
		public IEnumerator PublishReports(bool shouldShutdown)
		{
			if (PlatformServicesView.Instance.GameServiceSettings.UseAnalytics)
			{
				string url = this.repository.Url;

				if (!string.IsNullOrEmpty(url) && this.HasPendingEvents)
				{
					WWW www = this.UploadReports(url);
					yield return www;

					if (www.error == null)
					{
						this.repository.Clear();
						Analytics.Events.Events.Clear();
					}
				}

				if (shouldShutdown)
				{
					GameView.OnReportPublished(false);
				}
			}
		}

		private WWW UploadReports(string url)
		{
			Dictionary<string, string> headers = new Dictionary<string, string>();
			headers.Add("Content-Type", "application/xml");
			return new WWW(url, this.repository.ToBytes(Analytics.Events), headers);
		}
	}
}
