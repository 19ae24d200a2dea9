/*
 * One state in the overworld flow, keyed by an OverworldState, with a completion flag and Refresh.
 */
namespace Bellalin.Common.Models.PuzzleMode
{
	using Bellalin.Common.Models.States;
	public interface IOverworldState : IState
	{
		OverworldState Id
		{
			get;
		}
		bool IsComplete
		{
			get;
			set;
		}
		void Refresh();
	}
}
