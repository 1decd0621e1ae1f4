/*
 * Harmony patches connect the mod to the game. Each container's Awake feeds ChestRegistry.
 * Prefix/Finalizer pairs on the player's requirement and crafting methods open and close a
 * ChestScope around each call. While that scope is active, patches on Inventory's CountItems,
 * HaveItem and RemoveItem add chest stock to the counts and take any shortfall from chests. Each
 * Prefix passes Enter's result through __state, so the matching Finalizer calls Exit only when
 * this call raised the depth. Harmony runs Finalizers even when the patched method throws.
 */
using System;
using System.Collections.Generic;
using HarmonyLib;
using TMPro;
using UnityEngine;

namespace prinerix.CraftFromChestOptimized
{
    /// <summary>
    /// Register every container the game spawns, so the count and the take only
    /// walk the registry instead of searching the world.
    /// </summary>
    [HarmonyPatch(typeof(Container), "Awake")]
    internal static class ContainerAwakePatch
    {
        /// <summary>
        /// Static per patch class, so this patch and RequirementLabelPatch each log their first
        /// failure once and then stay silent.
        /// </summary>
        private static bool _reported;
        private static void Postfix(Container __instance)
        {
            try { ChestRegistry.Register(__instance); }
            catch (Exception ex)
            {
                // Re-running a failing postfix on every spawn would flood the log.
                if (_reported) return;
                _reported = true;
                Plugin.Log.LogError($"Could not register a container: {ex}");
            }
        }
    }

    /// <summary>
    /// Scopes for the local player's own requirement calls. Prefix/Finalizer
    /// pairs are used rather than Prefix/Postfix, so that an exception in one of
    /// those calls cannot leave the mod thinking it is still inside one.
    /// </summary>
    [HarmonyPatch(typeof(Player), "HaveRequirementItems")]
    internal static class HaveRequirementItemsPatch
    {
        /// <summary>
        /// Enter returns false when the mod is off or the player is not the local one. Exit(false)
        /// then does nothing, so the depth stays balanced. Nested scoped calls only increment the
        /// depth; the outermost call sets and clears the player.
        /// </summary>
        private static void Prefix(Player __instance, out bool __state) => __state = ChestScope.Enter(__instance);
        private static void Finalizer(bool __state) => ChestScope.Exit(__state);
    }

    /// <summary>
    /// The argument types pick one HaveRequirements overload; the Recipe overload below needs its
    /// own patch class.
    /// </summary>
    [HarmonyPatch(typeof(Player), "HaveRequirements", typeof(Piece), typeof(Player.RequirementMode))]
    internal static class HaveRequirementsPiecePatch
    {
        private static void Prefix(Player __instance, out bool __state) => __state = ChestScope.Enter(__instance);
        private static void Finalizer(bool __state) => ChestScope.Exit(__state);
    }

    [HarmonyPatch(typeof(Player), "HaveRequirements", typeof(Recipe), typeof(bool), typeof(int), typeof(int))]
    internal static class HaveRequirementsRecipePatch
    {
        private static void Prefix(Player __instance, out bool __state) => __state = ChestScope.Enter(__instance);
        private static void Finalizer(bool __state) => ChestScope.Exit(__state);
    }

    [HarmonyPatch(typeof(Player), "ConsumeResources")]
    internal static class ConsumeResourcesPatch
    {
        private static void Prefix(Player __instance, out bool __state) => __state = ChestScope.Enter(__instance);
        private static void Finalizer(bool __state) => ChestScope.Exit(__state);
    }

    [HarmonyPatch(typeof(Player), "GetFirstRequiredItem")]
    internal static class GetFirstRequiredItemPatch
    {
        private static void Prefix(Player __instance, out bool __state) => __state = ChestScope.Enter(__instance);
        private static void Finalizer(bool __state) => ChestScope.Exit(__state);
    }

    /// <summary>
    /// InventoryGui methods receive the player as a parameter named player. Harmony binds the
    /// Prefix argument by that name, because __instance here would be the InventoryGui.
    /// </summary>
    [HarmonyPatch(typeof(InventoryGui), "DoCrafting")]
    internal static class DoCraftingPatch
    {
        private static void Prefix(Player player, out bool __state) => __state = ChestScope.Enter(player);
        private static void Finalizer(bool __state) => ChestScope.Exit(__state);
    }

    [HarmonyPatch(typeof(InventoryGui), "SetupRequirement")]
    internal static class SetupRequirementPatch
    {
        private static void Prefix(Player player, out bool __state) => __state = ChestScope.Enter(player);
        private static void Finalizer(bool __state) => ChestScope.Exit(__state);
    }

    /// <summary>
    /// A second class on SetupRequirement. Harmony runs postfixes before finalizers, so this
    /// Postfix sees the scope that SetupRequirementPatch opened and has not yet closed.
    /// </summary>
    [HarmonyPatch(typeof(InventoryGui), "SetupRequirement")]
    internal static class RequirementLabelPatch
    {
        private static void Postfix(Transform elementRoot, Piece.Requirement req,
                                    int quality, int craftMultiplier)
        {
            // The label only changes while the scope is open.
            if (!ChestScope.Active) return;
            try
            {
                AppendChestAvailability(elementRoot, req, quality, craftMultiplier);
            }
            catch (Exception ex)
            {
                if (_reported) return;   // one report is enough; don't flood the log
                _reported = true;
                Plugin.Log.LogError($"Could not update a requirement label: {ex}");
            }
        }

        private const int MaxCachedLabels = 1024;
        private static readonly Dictionary<long, string> Labels = new Dictionary<long, string>();
        private static bool _reported;

        private static void AppendChestAvailability(Transform elementRoot, Piece.Requirement req,
                                                    int quality, int craftMultiplier)
        {
            // Any missing link in the chain yields null, and the label is left as the game set it.
            string itemName = req?.m_resItem?.m_itemData?.m_shared?.m_name;
            if (string.IsNullOrEmpty(itemName) || elementRoot == null) return;

            // For example, an amount of 3 at this quality with a multiplier of 2 gives need = 6.
            // Zero or less leaves the label untouched.
            int need = req.GetAmount(quality) * craftMultiplier;
            if (need <= 0) return;

            var amountTransform = elementRoot.Find("res_amount");
            TMP_Text text = amountTransform != null ? amountTransform.GetComponent<TMP_Text>() : null;
            if (text == null) return;

            // Overwrites the amount text with the need and the chest total, e.g. "6 (14)", using
            // CountInChests' default quality argument.
            text.text = Label(need, ChestScope.CountInChests(itemName));
        }

        private static string Label(int need, int inChests)
        {
            // need fills the high 32 bits and inChests the low 32. The uint cast stops a sign
            // extension from overwriting the high half. Need 6 and inChests 14 give 6·2^32 + 14 =
            // 25769803790.
            long key = ((long)need << 32) | (uint)inChests;
            if (!Labels.TryGetValue(key, out string label))
            {
                // Once 1024 strings are cached, the whole cache is dropped and refilled on demand.
                if (Labels.Count >= MaxCachedLabels) Labels.Clear();   // keeps the cache bounded
                label = $"{need} ({inChests})";
                Labels[key] = label;
            }
            return label;
        }
    }

    /// <summary>
    /// Fold chest stock into Inventory's count/have/remove entry points.
    ///
    /// Only scoped calls (a Player requirement check on the local player)
    /// are affected, and of those only calls whose inventory is the local
    /// player's own bag.
    /// </summary>
    [HarmonyPatch(typeof(Inventory), "CountItems")]
    internal static class CountItemsPatch
    {
        /// <summary>
        /// AddChestCount changes __result only when the scope is active and __instance is the local
        /// player's bag. Counts taken inside TryRemoveFromChests run with the bypass set, so they
        /// stay at the bag's own amount.
        /// </summary>
        private static void Postfix(Inventory __instance, string name, int quality, ref int __result)
        {
            ChestScope.AddChestCount(__instance, name, quality, ref __result);
        }
    }

    [HarmonyPatch(typeof(Inventory), "HaveItem", typeof(string), typeof(bool))]
    internal static class HaveItemPatch
    {
        private static void Postfix(Inventory __instance, string name, ref bool __result)
        {
            // A true result or a closed scope is kept. inChests starts at 0 because AddChestCount
            // adds to it and leaves it at 0 for other inventories. Quality -1 is passed through to
            // CountInChests.
            if (__result || !ChestScope.Active) return;
            int inChests = 0;
            ChestScope.AddChestCount(__instance, name, -1, ref inChests);
            if (inChests > 0) __result = true;
        }
    }

    [HarmonyPatch(typeof(Inventory), "RemoveItem", typeof(string), typeof(int), typeof(int), typeof(bool))]
    internal static class RemoveItemPatch
    {
        /// <summary>
        /// Returning false skips the original RemoveItem. TryRemoveFromChests returns true once it
        /// has taken the amount itself, bag first and then chests. Its own RemoveItem call
        /// re-enters this prefix with the bypass set, so Active is false and that nested call runs
        /// the original.
        /// </summary>
        private static bool Prefix(Inventory __instance, string name, int amount, int itemQuality, bool worldLevelBased)
        {
            return !ChestScope.TryRemoveFromChests(__instance, name, amount, itemQuality, worldLevelBased);
        }
    }
}
