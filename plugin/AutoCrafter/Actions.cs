using UnityEngine;

namespace prinerix.AutoCrafter;

/// <summary>Shared actions reachable from both the keyboard and gamepad paths.</summary>
internal static class Actions
{
	/// <summary>The crafting station the local player is hovering, or null.</summary>
	internal static CraftingStation HoveredStation(Player player)
	{
		// GetComponentInParent lets a hover on any child collider of the station still resolve to
		// the station itself.
		GameObject hovered = player.GetHoverObject();
		return hovered != null ? hovered.GetComponentInParent<CraftingStation>() : null;
	}

	/// <summary>Opens the panel on whatever is hovered.</summary>
	internal static void OpenHud()
	{
		Hud.Open(HoveredStation(Player.m_localPlayer));
	}

	/// <summary>The line a station's hover tooltip shows about auto crafting, or null if it has none.</summary>
	internal static string HoverLine(CraftingStation station)
	{
		// Stations with no known recipes get no tooltip line at all, so unrelated stations keep
		// their vanilla text.
		if (Player.m_localPlayer == null || RecipeIndex.ForStation(station.m_name).Count == 0)
		{
			return null;
		}

		StationJob job = StationJobs.Get(station);
		// A saved job with zero orders reads as idle, the same as a station that has never been
		// set up.
		string line = job != null && job.Orders.Count > 0 ? Text.HoverJob(job.Orders.Count, job.Enabled) : Text.HoverIdle;
		return "\n[<color=yellow><b>" + Plugin.MenuKeyLabel + "</b></color>] " + line;
	}

	/// <summary>Shows a brief on-screen message to the local player.</summary>
	internal static void Notify(string message, bool center = false)
	{
		Player player = Player.m_localPlayer;
		if (player != null)
		{
			player.Message(center ? MessageHud.MessageType.Center : MessageHud.MessageType.TopLeft, message, 0, null, false);
		}
	}
}
