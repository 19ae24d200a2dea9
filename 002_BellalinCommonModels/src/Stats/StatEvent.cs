/*
 * Event data naming which stat type an event is about.
 */
using System;

namespace Bellalin.Common.Models.Stats
{
	public sealed class StatEvent : EventArgs
	{
		public StatType Stat { get; set; }
	}
}
