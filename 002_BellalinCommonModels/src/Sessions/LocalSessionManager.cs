/*
 * Keeps a single active session for local play. The constructor stores the shared services, and
 * CreateLocalSession builds a LocalSession from them and installs it as the current session.
 * Update then advances that session and the notification manager every frame. Assigning
 * CurrentSession always closes the previous session first, so at most one session is held. The
 * network members are virtual: they do nothing, report no pending session, or throw
 * NotImplementedException, so a subclass must override them to support network play.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Sessions
{
	public class LocalSessionManager : ISessionManager
	{
		/// <summary>
		/// SessionState, ErrorCode and CloseCurrentSession read this field directly, so they bypass
		/// the close step in the setter.
		/// </summary>
		private ISession currentSession;

		public event EventHandler<SessionAvailableEventArgs> PendingSessionAvailable;

		public INetworkTransport NetworkTransport
		{
			get;
			protected set;
		}

		public ISession CurrentSession
		{
			get
			{
				return this.currentSession;
			}
			set
			{
				// The old session is disposed and ErrorMessage cleared before the new value is
				// stored, so assigning null simply closes the current session.
				this.CloseCurrentSession();
				this.currentSession = value;
			}
		}

		public virtual bool HasPendingSession
		{
			get
			{
				return false;
			}
		}

		public virtual SessionState SessionState
		{
			get
			{
				if(this.currentSession != null)
				{
					return this.currentSession.SessionState;
				}
				// With no session the state reads as Error, while ErrorCode reads 0.
				return SessionState.Error;
			}
		}

		public virtual int ErrorCode
		{
			get
			{
				if(this.currentSession != null)
				{
					return this.currentSession.ErrorCode;
				}
				return 0;
			}
		}

		public string ErrorMessage
		{
			get;
			protected set;
		}

		protected IInputManager InputManager
		{
			get;
			private set;
		}

		protected INotificationFactory NotificationFactory
		{
			get;
			private set;
		}

		protected INotificationManager NotificationManager
		{
			get;
			private set;
		}

		protected IPlayerFactory PlayerFactory
		{
			get;
			private set;
		}

		protected IPlayerProfileFactory PlayerProfileFactory
		{
			get;
			private set;
		}

		protected IPuzzleModeFactory PuzzleModeFactory
		{
			get;
			private set;
		}

		protected ISettings Settings
		{
			get;
			private set;
		}

		public LocalSessionManager(IInputManager inputManager, INotificationFactory notificationFactory, INotificationManager notificationManager, IPlayerFactory playerFactory, IPlayerProfileFactory playerProfileFactory, IPuzzleModeFactory puzzleModeFactory, ISettings settings)
		{
			this.InputManager = inputManager;
			this.NotificationFactory = notificationFactory;
			this.NotificationManager = notificationManager;
			this.PlayerFactory = playerFactory;
			this.PlayerProfileFactory = playerProfileFactory;
			this.PuzzleModeFactory = puzzleModeFactory;
			this.Settings = settings;
		}

		public virtual void CheckForPendingSessions()
		{
		}

		public ISession CreateLocalSession(IController hostController)
		{
			ISession session = new LocalSession(hostController, this.InputManager, this.NotificationFactory, this.NotificationManager, this.PlayerFactory, this.PlayerProfileFactory, this.PuzzleModeFactory, this.Settings);
			// Assigning through the property rather than the field disposes any earlier session
			// before this one becomes current.
			this.CurrentSession = session;
			return session;
		}

		public virtual ISession CreateNetworkSession(IController hostController, SessionPrivacy sessionPrivacy)
		{
			throw new NotImplementedException("Network Sessions have to be implemented, per platform");
		}

		public virtual void ConnectToMatchmakingSession(IController hostController)
		{
			throw new NotImplementedException("Network Sessions have to be implemented, per platform");
		}

		public virtual ISession ConnectToPendingSession(IController hostController)
		{
			throw new NotImplementedException("Network Sessions have to be implemented, per platform");
		}

		public virtual void CloseCurrentSession()
		{
			// ErrorMessage is cleared even when there is no session to close.
			this.ErrorMessage = string.Empty;
			if(this.currentSession != null)
			{
				this.currentSession.Dispose();
				this.currentSession = null;
			}
		}

		public virtual void Update(float elapsedTime)
		{
			if(this.CurrentSession != null)
			{
				this.CurrentSession.Update(elapsedTime);
			}
			// Notifications keep updating when no session exists.
			this.NotificationManager.Update(elapsedTime);
		}

		protected void FirePendingSessionAvailable(bool userChanged)
		{
			// The event is skipped when no handler is subscribed; userChanged is passed through
			// unchanged in the event args.
			if(this.PendingSessionAvailable != null)
			{
				this.PendingSessionAvailable(this, new SessionAvailableEventArgs(userChanged));
			}
		}
	}
}
