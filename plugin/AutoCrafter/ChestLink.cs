using UnityEngine;

namespace prinerix.AutoCrafter;

/// <summary>
/// Binds a station to a chest. The static state is a pending selection that the next opened chest
/// completes, as long as it is opened in time.
/// </summary>
internal static class ChestLink
{
	private const float WaitSeconds = 120f;

	private static CraftingStation _station;
	private static float _until;

	internal static bool IsWaitingFor(CraftingStation station)
	{
		// The selection expires silently after WaitSeconds; an expired one reads as not waiting.
		return station != null && _station == station && Time.unscaledTime < _until;
	}

	internal static void Begin(CraftingStation station)
	{
		_station = station;
		_until = Time.unscaledTime + WaitSeconds;
		Actions.Notify(Text.LinkHint(StationName(station), Plugin.MenuKeyLabel), center: true);
	}

	internal static void Cancel()
	{
		// Only a live selection reports a cancel, so cancelling after expiry stays quiet.
		if (_station != null && Time.unscaledTime < _until)
		{
			Actions.Notify(Text.LinkCancelled);
		}

		_station = null;
	}

	internal static void OnChestOpened(Container container)
	{
		if (_station == null || container == null)
		{
			return;
		}

		CraftingStation station = _station;
		if (Time.unscaledTime >= _until)
		{
			// A chest opened after the deadline drops the stale selection without linking or
			// notifying.
			_station = null;
			return;
		}

		// Keep the selection open on a miss so a second click is a correction rather than a restart.
		if (!ChestRegistry.IsStorage(container) || !ChestRegistry.TryGetNetworkId(container, out long user, out uint id))
		{
			Actions.Notify(Text.LinkNotStorage);
			return;
		}

		// A station without a saved job gets a fresh one so linking can come before any orders.
		StationJob job = StationJobs.Get(station) ?? new StationJob();
		job.LinkChest(user, id);
		// The selection is consumed before saving, so a failed save still needs a new Begin.
		_station = null;

		if (StationJobs.Save(station, job))
		{
			Actions.Notify(Text.Linked(StationName(station)));
		}
		else
		{
			Actions.Notify(Text.SaveFailed);
		}
	}

	internal static void Unlink(CraftingStation station, StationJob job)
	{
		if (job == null || !job.HasChest)
		{
			return;
		}

		job.UnlinkChest();
		if (StationJobs.Save(station, job))
		{
			Actions.Notify(Text.Unlinked(StationName(station)));
		}
	}

	private static string StationName(CraftingStation station)
	{
		return Localization.instance.Localize(station.m_name);
	}
}
