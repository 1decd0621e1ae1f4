namespace prinerix.AutoCrafter;

/// <summary>
/// The transient half of a station: timing, per-order status, and the values that were last
/// published. Never persisted, so a restart begins it empty.
/// </summary>
internal sealed class StationState
{
	// --- the runner's pace, and the chest and barrel counts it reports ---
	internal float NextCraft;
	internal string LastCrafted;
	internal int Chests;
	internal int Barrels;

	// --- one slot per order ---
	internal readonly CraftStatus[] Orders = new CraftStatus[StationJob.MaxOrders];
	/// <summary>
	/// All per-order arrays share one index, and there are eight slots, one per possible order.
	/// </summary>
	internal readonly int[] Stock = new int[StationJob.MaxOrders];
	internal readonly string[] Detail = new string[StationJob.MaxOrders];
	internal readonly bool[] Making = new bool[StationJob.MaxOrders];

	// --- following another runner's report ---
	internal bool Remote;
	internal string Runner;

	/// <summary>When this player began watching the runner; each fresh report starts it again.</summary>
	internal float WatchSince = -1f;
	/// <summary>
	/// -1 means no beat seen yet, so the first reading always counts as an advance.
	/// </summary>
	internal long LastBeat = -1L;

	/// <summary>When the followed runner first reported no chests.</summary>
	internal float UselessSince = -1f;

	// --- when the followed beat last moved, and the publish cache ---
	internal float BeatChangedAt;
	/// <summary>
	/// Starting far in the past makes the first publish due immediately.
	/// </summary>
	internal float LastPublishedAt = -100f;
	internal string LastPublished;
}
