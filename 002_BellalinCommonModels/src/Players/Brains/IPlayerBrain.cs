/*
 * Contract for the part that decides a player's input. It is bound to a simulation and optional
 * position, stepped by Think with elapsed time, cleared for a given reason and disposed.
 */
namespace Bellalin.Common.Models.Players.Brains
{
	using Bellalin.Common.Models.Simulations;
	using System;
	public interface IPlayerBrain : IDisposable
	{
		string Id
		{
			get;
		}
		void SetSimulation(ISimulation simulation, int? position);
		void Think(float elapsedTime);
		void Clear(PlayerClearReason clearReason);
		void OnBeforeDoubleShotSecondShotFired(ISimulation simulation, int columnIndex);
	}
}
