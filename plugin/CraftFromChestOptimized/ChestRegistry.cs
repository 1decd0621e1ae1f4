using System.Collections.Generic;
using UnityEngine;

namespace prinerix.CraftFromChestOptimized
{
    /// <summary>
    /// Every <see cref="Container"/> in the scene, resolved once when it is created and kept
    /// up to date by <see cref="ContainerAwakePatch"/>.
    ///
    /// Find returns the usable containers near a point, sorted nearest first, and prunes
    /// the destroyed ones as it walks.
    /// </summary>
    internal static class ChestRegistry
    {
        /// <summary>
        /// Search radius in world units, around the point passed to Find. Distances are compared
        /// squared, so no square root is taken per entry.
        /// </summary>
        internal const float Radius = 20f;

        private sealed class Entry
        {
            internal int Id;
            internal Container Container;
            internal Transform Transform;
            internal Transform Root;
            internal ZNetView NetView;
            internal Collider[] Colliders;
        }

        /// <summary>
        /// Entries and Known always hold the same instance ids. RemoveAt keeps them in step, and
        /// Register rejects an id Known already holds, so a container seeded from the scene and
        /// then woken by the Awake patch is stored once.
        /// </summary>
        private static readonly List<Entry> Entries = new List<Entry>(64);
        private static readonly HashSet<int> Known = new HashSet<int>();

        private static int PieceLayer
        {
            get
            {
                // -2 marks "not looked up yet", because NameToLayer itself returns -1 for an
                // unknown layer. That -1 is cached too, and then no collider matches.
                if (_pieceLayer == -2) _pieceLayer = LayerMask.NameToLayer("piece");
                return _pieceLayer;
            }
        }
        private static int _pieceLayer = -2;

        internal static void Register(Container container)
        {
            // Known.Add returns false for an id already present, which makes Register idempotent.
            if (container == null || !Known.Add(container.GetInstanceID())) return;
            Entries.Add(Build(container));
        }

        /// <summary>
        /// Containers that woke up before the patches were applied never reach the Awake
        /// patch, so the scene is walked once when the mod is loaded.
        /// </summary>
        internal static void SeedFromScene()
        {
            foreach (Container c in Object.FindObjectsByType<Container>(FindObjectsSortMode.None))
                Register(c);
        }

        internal static void Prune()
        {
            // Walks backwards because RemoveAt swaps the last entry into the freed slot. A forward
            // walk would skip the swapped-in entry.
            for (int i = Entries.Count - 1; i >= 0; i--)
                if (Entries[i].Container == null) RemoveAt(i);
        }

        private const float RadiusSquared = Radius * Radius;

        private struct Candidate
        {
            internal Container Container;
            internal float SqrDistance;
        }

        private static readonly List<Candidate> Scratch = new List<Candidate>(32);

        /// <summary>
        /// Cached once so that sorting allocates no new delegate per call.
        /// </summary>
        private static readonly System.Comparison<Candidate> ByDistance =
            (a, b) => a.SqrDistance.CompareTo(b.SqrDistance);

        /// <summary>
        /// Fills result with the usable containers within Radius, nearest first by the container's
        /// own position, and drops destroyed entries on the way. result is cleared first, so an
        /// empty result means nothing is usable nearby.
        /// </summary>
        internal static void Find(Vector3 center, long playerId, List<Container> result)
        {
            result.Clear();
            Scratch.Clear();

            // Backwards for the same swap-remove reason as Prune.
            for (int i = Entries.Count - 1; i >= 0; i--)
            {
                Entry entry = Entries[i];
                if (entry.Container == null)
                {
                    RemoveAt(i);
                    continue;
                }

                float sq = (entry.Transform.position - center).sqrMagnitude;
                if (sq > RadiusSquared)
                {
                    // Out of range by its own position: still kept when its root is in range.
                    if ((entry.Root.position - center).sqrMagnitude > RadiusSquared)
                        continue;
                }

                // Sorting still uses the container's own distance, so a chest admitted through its
                // root sorts by its own, farther position.
                if (IsUsable(entry, playerId))
                    Scratch.Add(new Candidate { Container = entry.Container, SqrDistance = sq });
            }

            Scratch.Sort(ByDistance);
            for (int i = 0; i < Scratch.Count; i++) result.Add(Scratch[i].Container);
        }

        private static bool IsUsable(Entry entry, long playerId)
        {
            // Checks run cheapest first; the access and ward checks go last.
            if (entry.NetView == null || !entry.NetView.IsValid()) return false;
            Container container = entry.Container;
            if (container.GetInventory() == null) return false;
            if (!HasLiveCollider(entry)) return false;
            if (!GameAccess.CheckAccess(container, playerId)) return false;
            // The ward check runs only for containers that ask for it. flash is false so a query
            // does not flash the ward on screen.
            return !container.m_checkGuardStone || PrivateArea.CheckAccess(
                entry.Transform.position, flash: false, wardCheck: false);
        }

        // A chest counts only while one of its piece-layer colliders is enabled and active.
        private static bool HasLiveCollider(Entry entry)
        {
            foreach (Collider c in entry.Colliders)
                if (c != null && c.enabled && c.gameObject.activeInHierarchy) return true;
            return false;
        }

        private static void RemoveAt(int index)
        {
            Known.Remove(Entries[index].Id);
            int last = Entries.Count - 1;
            // Swap-remove: O(1), but it does not keep order. Entry order does not matter because
            // Find sorts its results.
            Entries[index] = Entries[last];
            Entries.RemoveAt(last);
        }

        private static Entry Build(Container container)
        {
            ZNetView net = container.GetComponent<ZNetView>();
            // Falls back to a parent's view when the component is not on the container itself. It
            // stays null when neither has one, and IsUsable then rejects the entry.
            if (net == null) net = container.GetComponentInParent<ZNetView>();
            var colliders = new List<Collider>();
            int layer = PieceLayer;

            // Own colliders first, and only those that resolve to this container:
            // a piece may hold another container in a child object.
            CollectResolved(container, container.GetComponentsInChildren<Collider>(true), layer, colliders);

            // Then the colliders on each parent object up to the root.
            for (Transform t = container.transform.parent; t != null; t = t.parent)
                CollectResolved(container, t.GetComponents<Collider>(), layer, colliders);

            // An incinerator's container takes every piece-layer collider of the incinerator.
            Incinerator incinerator = container.GetComponentInParent<Incinerator>();
            if (incinerator != null && incinerator.m_container == container)
            {
                foreach (Collider c in incinerator.GetComponentsInChildren<Collider>(true))
                    if (c.gameObject.layer == layer && !colliders.Contains(c)) colliders.Add(c);
            }

            return new Entry
            {
                Id = container.GetInstanceID(),
                Container = container,
                Transform = container.transform,
                Root = container.transform.root,
                NetView = net,
                Colliders = colliders.ToArray(),
            };
        }

        private static void CollectResolved(Container owner, Collider[] candidates, int layer, List<Collider> into)
        {
            foreach (Collider c in candidates)
            {
                if (c == null || c.gameObject.layer != layer || into.Contains(c)) continue;
                Container resolved = c.GetComponentInParent<Container>();
                // A collider with no Container above it is matched against one below it. It is
                // kept only if whatever it finds is this owner.
                if (resolved == null) resolved = c.GetComponentInChildren<Container>();
                if (resolved == owner) into.Add(c);
            }
        }
    }
}
