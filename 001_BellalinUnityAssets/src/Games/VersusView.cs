using Bellalin.Common.Models.Matches;
using Bellalin.Unity.Assets.Matches;
using UnityEngine;
using Versus = Bellalin.Common.Models.Games.Versus;

namespace Bellalin.Unity.Assets.Games
{
	/// <summary>
	/// Runs the versus model each frame and builds a match view under this object for each of its
	/// new matches. A match view removes itself once its match is no longer active.
	/// </summary>
	public class VersusView : ViewBase<Versus>
	{
		public GameObject MatchPrefab;

		private IMatch currentMatch;

		public void Update()
		{
			if (this.DataContext == null)
			{
				return;
			}

			// The versus model's own frame: the matches it retired (until their boards have left),
			// the dancing avatars and the layout offset.
			this.DataContext.Update(Time.deltaTime);
			if (this.DataContext.Match == this.currentMatch)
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
