using System.Collections.Generic;
using UnityEngine;

namespace prinerix.AutoCrafter;

/// <summary>
/// Every container in the world, tracked incrementally so lookups do not scan the scene.
/// Destroyed containers are dropped lazily whenever a lookup meets them.
/// </summary>
internal static class ChestRegistry
{
	private static readonly List<Entry> Entries = new List<Entry>(64);
	private static readonly Dictionary<int, Entry> ById = new Dictionary<int, Entry>();
	private static readonly Dictionary<Inventory, Entry> ByInventory = new Dictionary<Inventory, Entry>();
	private static readonly List<Candidate> Scratch = new List<Candidate>(32);
	/// <summary>
	/// Compares squared distances; ordering matches true distance without a square root per chest.
	/// </summary>
	private static readonly System.Comparison<Candidate> ByDistance = (a, b) => a.SqrDistance.CompareTo(b.SqrDistance);

	private sealed class Entry
	{
		internal int Id;
		internal Container Container;
		internal Inventory Inventory;
		internal Transform Transform;
		internal ZNetView NetView;

		/// <summary>-1 not yet computed, 0 no, 1 yes.</summary>
		internal int Storage = -1;
	}

	private struct Candidate
	{
		internal Container Container;
		internal float SqrDistance;
	}

	/// <summary>Indexes a container. Non-storage containers are stored too; their class is
	/// computed lazily.</summary>
	internal static void Register(Container container)
	{
		// The instance id guards against double registration when a scene sweep and a later hook
		// both see a chest.
		if (container == null || ById.ContainsKey(container.GetInstanceID()))
		{
			return;
		}

		var entry = new Entry
		{
			Id = container.GetInstanceID(),
			Container = container,
			Inventory = container.GetInventory(),
			Transform = container.transform,
			NetView = GameAccess.NetViewOf(container)
		};

		Entries.Add(entry);
		ById[entry.Id] = entry;

		if (entry.Inventory != null)
		{
			ByInventory[entry.Inventory] = entry;
		}
	}

	internal static void SeedFromScene()
	{
		// Sort mode None skips Unity's ordering cost; Find sorts by distance itself.
		Container[] found = Object.FindObjectsByType<Container>(FindObjectsSortMode.None);
		foreach (Container container in found)
		{
			Register(container);
		}
	}

	internal static void Prune()
	{
		// Walks backwards because RemoveAt swaps the last entry into the removed slot.
		for (int i = Entries.Count - 1; i >= 0; i--)
		{
			if (Entries[i].Container == null)
			{
				RemoveAt(i);
			}
		}
	}

	/// <summary>True for a player-built chest that is not a wagon, tombstone, incinerator or
	/// self-destroying container.</summary>
	internal static bool IsStorage(Container container)
	{
		Entry entry = Ensure(container);
		if (entry == null)
		{
			return false;
		}

		// Classification is cached once per entry, since it walks the parent hierarchy.
		if (entry.Storage < 0)
		{
			entry.Storage = ComputeStorage(container) ? 1 : 0;
		}

		return entry.Storage == 1;
	}

	/// <summary>The chest's ZNetView, or null.</summary>
	internal static ZNetView NetViewOf(Container container)
	{
		Entry entry = Ensure(container);
		return entry?.NetView;
	}

	/// <summary>The registered container, or false once it has been destroyed.</summary>
	internal static bool TryGetByInventory(Inventory inventory, out Container container)
	{
		if (inventory != null && ByInventory.TryGetValue(inventory, out Entry entry) && entry.Container != null)
		{
			container = entry.Container;
			return true;
		}

		container = null;
		return false;
	}

	internal static bool CanUse(Container container, long playerId)
	{
		if (!GameAccess.CheckAccess(container, playerId))
		{
			return false;
		}

		return !container.m_checkGuardStone || PrivateArea.CheckAccess(container.transform.position, 0f, false, false);
	}

	/// <summary>Every usable chest within <paramref name="radius"/>, nearest first. An empty result
	/// is also returned when no container has ever been registered, so callers should sweep first.</summary>
	internal static void Find(Vector3 center, float radius, long playerId, List<Container> result)
	{
		result.Clear();
		Scratch.Clear();

		float sqr = radius * radius;
		// Backwards for the same swap-remove reason; destroyed chests are purged on the way.
		for (int i = Entries.Count - 1; i >= 0; i--)
		{
			Entry entry = Entries[i];
			if (entry.Container == null)
			{
				RemoveAt(i);
				continue;
			}

			float dist = (entry.Transform.position - center).sqrMagnitude;
			// The cheap distance test runs first so the storage and access checks only run for
			// nearby chests.
			if (dist > sqr || !IsUsable(entry, playerId))
			{
				continue;
			}

			Scratch.Add(new Candidate { Container = entry.Container, SqrDistance = dist });
		}

		Scratch.Sort(ByDistance);
		for (int i = 0; i < Scratch.Count; i++)
		{
			result.Add(Scratch[i].Container);
		}
	}

	/// <summary>The chest's persistent ZNet id. Only valid while the chest has a valid ZDO.</summary>
	internal static bool TryGetNetworkId(Container container, out long user, out uint id)
	{
		ZNetView view = NetViewOf(container);
		if (view != null && view.IsValid())
		{
			ZDOID uid = view.GetZDO().m_uid;
			user = uid.UserID;
			id = uid.ID;
			// An id of 0 is treated as no id, so an unassigned ZDO never links.
			return id != 0u;
		}

		user = 0L;
		id = 0u;
		return false;
	}

	/// <summary>Resolves a chest by its persistent id against the registry, or null if it does not
	/// exist here or cannot be used.</summary>
	internal static Container FindByNetworkId(long user, uint id, long playerId)
	{
		for (int i = Entries.Count - 1; i >= 0; i--)
		{
			Entry entry = Entries[i];
			if (entry.Container == null)
			{
				RemoveAt(i);
				continue;
			}

			if (entry.NetView == null || !entry.NetView.IsValid())
			{
				continue;
			}

			ZDOID uid = entry.NetView.GetZDO().m_uid;
			if (uid.ID != id || uid.UserID != user)
			{
				continue;
			}

			// A match that fails the usability check ends the search with null rather than looking
			// further.
			return IsUsable(entry, playerId) ? entry.Container : null;
		}

		return null;
	}

	private static bool IsUsable(Entry entry, long playerId)
	{
		if (entry.NetView == null || !entry.NetView.IsValid() || entry.Container.GetInventory() == null)
		{
			return false;
		}

		return IsStorage(entry.Container) && CanUse(entry.Container, playerId);
	}

	private static bool ComputeStorage(Container container)
	{
		// Without a Piece parent the container is not player-built, which excludes world loot
		// chests.
		if (container.GetComponentInParent<Piece>() == null)
		{
			return false;
		}

		return container.m_wagon == null
			&& !container.m_autoDestroyEmpty
			&& container.GetComponentInParent<TombStone>() == null
			&& container.GetComponentInParent<Incinerator>() == null;
	}

	private static Entry Ensure(Container container)
	{
		if (container == null)
		{
			return null;
		}

		int id = container.GetInstanceID();
		if (!ById.TryGetValue(id, out Entry entry))
		{
			// Unseen containers are registered on demand, so lookups work even before any sweep.
			Register(container);
			ById.TryGetValue(id, out entry);
		}

		return entry;
	}

	private static void RemoveAt(int index)
	{
		Entry entry = Entries[index];
		ById.Remove(entry.Id);
		if (entry.Inventory != null)
		{
			ByInventory.Remove(entry.Inventory);
		}

		int last = Entries.Count - 1;
		// Swap-remove keeps removal constant time; Entries order is not meaningful because Find
		// sorts afterwards.
		Entries[index] = Entries[last];
		Entries.RemoveAt(last);
	}
}
