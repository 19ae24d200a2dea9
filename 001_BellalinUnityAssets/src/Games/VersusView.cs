using Bellalin.Common.Models.Matches;
using Bellalin.Unity.Assets.Matches;
using UnityEngine;
using Versus = Bellalin.Common.Models.Games.Versus;

namespace Bellalin.Unity.Assets.Games
{
	/// <summary>
	/// Builds a match view under this object for each new match of the versus model. A match view
	/// removes itself once its match is no longer active.
	/// </summary>
	public class VersusView : ViewBase<Versus>
	{
		public GameObject MatchPrefab;

		private IMatch currentMatch;

		public void Update()
		{
			if (this.DataContext == null || this.DataContext.Match == this.currentMatch)
			{
				return;
			}

			this.currentMatch = this.DataContext.Match;

			if (this.currentMatch != null)
			{
				ViewFactory.Create<IMatch, MatchView>(this.currentMatch, this.MatchPrefab, this.transform);
			}
		}
	}
}
