namespace prinerix.AutoCrafter;

/// <summary>
/// Access to a container's contents. The container's net view may be missing or invalid on this
/// peer, so every path checks it first and degrades to "unusable" rather than throwing.
/// </summary>
internal static class ChestAccess
{
	/// <summary>Someone is opening it with the vanilla UI right now.</summary>
	internal static bool InUse(Container container)
	{
		// The local check alone misses a chest another peer has open; the shared ZDO flag covers
		// that case.
		if (container.IsInUse())
		{
			return true;
		}

		ZNetView view = ChestRegistry.NetViewOf(container);
		// An invalid or missing view counts as not in use rather than throwing.
		return view != null && view.IsValid() && view.GetZDO().GetInt(ZDOVars.s_inUse, 0) == 1;
	}

	/// <summary>Adds to a chest, stacking when it can.</summary>
	internal static bool TryAdd(Inventory inventory, string prefab, int amount, long crafterId, string crafterName)
	{
		// The (-1, -1) grid position leaves the slot choice to the inventory; a null return means
		// nothing was added.
		return inventory.AddItem(prefab, amount, 1, 0, crafterId, crafterName, new Vector2i(-1, -1), false, false, false) != null;
	}

	/// <summary>Claims ownership of the chest's view if this peer does not own it yet.</summary>
	internal static void Own(ZNetView view)
	{
		// Only claims when needed, so repeated calls on an owned view send no further ownership
		// change.
		if (view != null && !view.IsOwner())
		{
			view.ClaimOwnership();
		}
	}
}
