/*
 * A base view for gameplay states that finds the MatchView on the Match(Clone) child of the Versus
 * object. Until that view is found, each Update searches again; after that, each Update asks it to
 * create simulations.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Unity.Assets.Matches;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games.States
{
	public abstract class GameplayView<T> : ViewBase<T>
	{
		private MatchView matchView;

		protected GameplayView()
			: base()
		{
		}		

		public virtual void Update()
		{
			// The match clone may not exist yet at initialization, so the lookup is retried every
			// frame until it succeeds.
			if(this.matchView == null)
			{
				GetMatch();
			}
			else
			{
				this.matchView.TryCreateSimulations();
			}
		}

		protected override void OnInitialize()
		{
			GetMatch();
		}

		private void GetMatch()
		{
			Transform tran = GameObject.Find("Versus").transform.FindChild("Match(Clone)");
			if(tran != null)
			{
				this.matchView = tran.GetComponent<MatchView>();
			}
		}
	}
}
