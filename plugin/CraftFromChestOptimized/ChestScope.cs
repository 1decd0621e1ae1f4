using System.Collections.Generic;
using UnityEngine;

namespace prinerix.CraftFromChestOptimized
{
    /// <summary>
    /// Whether the local player's requirement checks are currently allowed to count
    /// and take from nearby chests. The patches turn it on only inside the entry
    /// points where the player's requirements are checked or consumed.
    /// </summary>
    internal static class ChestScope
    {
        internal static bool Enabled { get; private set; } = true;
        /// <summary>
        /// Being inside a scope is not enough. _bypass turns Active off while TryRemoveFromChests
        /// calls the bag's own CountItems/RemoveItem, so those calls are not redirected back into
        /// the chests.
        /// </summary>
        internal static bool Active => _depth > 0 && !_bypass;

        /// <summary>
        /// Nesting depth of Enter calls: one requirement check can call another that is also
        /// patched.
        /// </summary>
        private static int _depth;
        private static bool _bypass;
        private static Player _player;        // the local player; chests only serve it
        private static Inventory _playerInventory;
        private static readonly List<Container> Chests = new List<Container>(32);
        private static readonly List<Container> NoChests = new List<Container>(0);
        /// <summary>
        /// -1 never equals Time.frameCount, so the first query after a reset always rebuilds the
        /// list.
        /// </summary>
        private static int _chestsFrame = -1;

        // The chests' count is memoised per (name, quality) and dropped on the first
        // query of a frame and after every take.
        private readonly struct CountKey : System.IEquatable<CountKey>
        {
            private readonly string _name;
            private readonly int _quality;
            internal CountKey(string name, int quality) { _name = name; _quality = quality; }
            public bool Equals(CountKey other) => _quality == other._quality && _name == other._name;
            public override bool Equals(object obj) => obj is CountKey k && Equals(k);
            /// <summary>
            /// 397 is an odd prime used to mix the two fields. _name is never null here, because
            /// CountInChests bypasses the cache for null names.
            /// </summary>
            public override int GetHashCode() => _name.GetHashCode() * 397 ^ _quality;
        }
        private static readonly Dictionary<CountKey, int> Counts = new Dictionary<CountKey, int>();
        private static int _countsFrame = -1;
        private static int _countsVersion;

        // Bumped after every take, so a count memoised earlier in the same frame
        // is not reused afterwards.
        private static int _version;

        internal static void SetEnabled(bool enabled)
        {
            Enabled = enabled;
            // Resetting both frames forces a fresh chest scan and count on the next query after a
            // toggle.
            _chestsFrame = -1;
            _countsFrame = -1;
            Chests.Clear();
            Counts.Clear();
        }

        /// <summary>Brackets one vanilla requirement-check call.</summary>
        internal static bool Enter(Player player)
        {
            // Only the local player is served. A remote Player, or any call while disabled,
            // returns false, and the caller's Exit(false) is then a no-op.
            if (!Enabled || player == null || player != Player.m_localPlayer) return false;
            // The player and bag are captured only by the outermost Enter; nested Enters reuse
            // them.
            if (_depth == 0)
            {
                _player = player;
                _playerInventory = player.GetInventory();
            }
            _depth++;
            return true;
        }

        internal static void Exit(bool entered)
        {
            // The depth guard keeps a stray Exit from driving the depth below zero.
            if (!entered || _depth <= 0) return;
            _depth--;
            if (_depth == 0)
            {
                _player = null;
                _playerInventory = null;
            }
        }

        /// <summary>
        /// Called once a frame: a scope that is still open at that point was left
        /// unbalanced, so it is reset.
        /// </summary>
        internal static void EndFrameCheck()
        {
            // A balanced frame always ends with depth 0 and no bypass.
            if (_depth == 0 && !_bypass) return;
            Plugin.Log.LogWarning("Craft scope was left open; resetting it.");
            _depth = 0;
            _bypass = false;
            _player = null;
            _playerInventory = null;
        }

        internal static int CountInChests(string name, int quality = -1)
        {
            List<Container> chests = NearbyChests();
            if (chests.Count == 0) return 0;

            // Null names sum uncached, since CountKey cannot hash a null name.
            if (name == null) return Sum(chests, null, quality);

            int frame = Time.frameCount;
            // The cache is dropped on the first query of a new frame, and after any take bumps
            // _version.
            if (_countsFrame != frame || _countsVersion != _version)
            {
                Counts.Clear();
                _countsFrame = frame;
                _countsVersion = _version;
            }
            var key = new CountKey(name, quality);
            if (!Counts.TryGetValue(key, out int total))
            {
                total = Sum(chests, name, quality);
                Counts[key] = total;
            }
            return total;
        }

        private static List<Container> NearbyChests()
        {
            Player player = _player;
            if (player == null) return NoChests;

            int frame = Time.frameCount;
            if (_chestsFrame != frame)
            {
                _chestsFrame = frame;
                ChestRegistry.Find(player.transform.position, player.GetPlayerID(), Chests);
            }
            return Chests;
        }

        private static int Sum(List<Container> chests, string name, int quality)
        {
            int total = 0;
            for (int i = 0; i < chests.Count; i++)
            {
                Inventory inv = chests[i].GetInventory();
                // Chests are always counted world-level based (true), whatever flag the caller
                // passed for the bag.
                if (inv != null) total += inv.CountItems(name, quality, true);
            }
            return total;
        }

        /// <summary>
        /// Adds the chests' stock to <paramref name="result"/>, ready for the
        /// Harmony postfix to assign back.
        /// </summary>
        internal static void AddChestCount(Inventory inventory, string name, int quality, ref int result)
        {
            // Only the local player's own bag is topped up. Chest and other inventories counted
            // inside the scope stay unchanged.
            if (!Active || inventory != _playerInventory) return;
            result += CountInChests(name, quality);
        }

        /// <summary>
        /// Takes what <c>inventory</c> holds, then the shortfall from the chests.
        /// Returns true when the original call is to be skipped.
        /// </summary>
        internal static bool TryRemoveFromChests(Inventory inventory, string name, int amount,
                                                 int itemQuality, bool worldLevelBased)
        {
            // Returning false lets the original RemoveItem run unchanged.
            if (!Active || inventory == null || inventory != _playerInventory || amount <= 0) return false;

            _bypass = true;
            try
            {
                // Example: amount 10 with 4 in the bag takes 4 from the bag and 6 from the chests.
                int fromPlayer = Mathf.Min(inventory.CountItems(name, itemQuality, worldLevelBased), amount);
                if (fromPlayer > 0) inventory.RemoveItem(name, fromPlayer, itemQuality, worldLevelBased);

                int remaining = amount - fromPlayer;
                if (remaining > 0) TakeFromChests(name, remaining, itemQuality);
            }
            finally
            {
                _bypass = false;
                // The bump happens even on an exception, so counts cached before a partial take
                // are not reused.
                _version++;
            }
            // The original is skipped even if the chests covered less than the remaining amount.
            return true;
        }

        // Takes from the nearest chests first until the amount is covered.
        private static void TakeFromChests(string name, int amount, int quality)
        {
            List<Container> chests = NearbyChests();
            // left is the uncovered remainder. The loop stops once it reaches 0 or the chests run
            // out.
            for (int left = amount, i = 0; i < chests.Count && left > 0; i++)
            {
                Container container = chests[i];
                Inventory inv = container.GetInventory();
                if (inv == null) continue;

                int held = inv.CountItems(name, quality, true);
                if (held <= 0) continue;

                int take = Mathf.Min(held, left);
                inv.RemoveItem(name, take, quality, true);

                // Persist the chest's changed inventory.
                GameAccess.Save(container);
                left -= take;
            }
        }
    }
}
