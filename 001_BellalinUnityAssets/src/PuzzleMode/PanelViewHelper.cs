/*
 * Turns a PanelId into a resource path under "Story/" by asking a chain of per-world helpers for a
 * name. The first helper to return a non-null name wins. An id that no helper recognises raises
 * ArgumentException.
 */
using System;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets.PuzzleMode
{
	public static class PanelViewHelper
	{
		public static string ToPath(PanelId panelId)
		{
			// For example, a helper name of "Intro" gives the path "Story/Intro".
			return string.Format("Story/{0}", PanelIdToName(panelId));
		}

		public static string PanelIdToName(PanelId panelId)
		{
			// s stays null until some helper claims the id. Each later check runs only while
			// nothing has matched, so helpers earlier in the chain take precedence.
			var s = default(string);

			s = World1PanelViewHelper.PanelIdToName(panelId);
			if (s == null)
			{
				s = World2PanelViewHelper.PanelIdToName(panelId);
			}
			if (s == null)
			{
				s = World2PanelViewHelper.PanelIdToName(panelId);
			}
			if (s == null)
			{
				s = World3PanelViewHelper.PanelIdToName(panelId);
			}
			if (s == null)
			{
				s = World4PanelViewHelper.PanelIdToName(panelId);
			}
			if (s == null)
			{
				s = World5PanelViewHelper.PanelIdToName(panelId);
			}
			if (s == null)
			{
				s = World6PanelViewHelper.PanelIdToName(panelId);
			}
			if (s == null)
			{
				s = World7PanelViewHelper.PanelIdToName(panelId);
			}
			if (s == null)
			{
				s = World8PanelViewHelper.PanelIdToName(panelId);
			}
			if (s == null)
			{
				s = World9PanelViewHelper.PanelIdToName(panelId);
			}
			if (s == null)
			{
				s = World10PanelViewHelper.PanelIdToName(panelId);
			}
			if (s == null)
			{
				s = World11PanelViewHelper.PanelIdToName(panelId);
			}
			if (s == null)
			{
				s = World12PanelViewHelper.PanelIdToName(panelId);
			}
			// Reached only when every helper returned null for this id.
			if (s == null)
			{
				throw new ArgumentException("Cannot convert panel id to resource name: " + panelId);
			}
			
			return s;
		}
	}
}
