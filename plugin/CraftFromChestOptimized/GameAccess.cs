/*
 * Binds private game methods to typed delegates once, in static initializers, through AccessTools
 * lookup and Delegate.CreateDelegate. Each wrapper falls back quietly when its method was not
 * found or throws. Ready reports whether the two methods the chest logic depends on were found,
 * and Plugin checks it before applying any patch.
 */
using System;
using System.Reflection;
using HarmonyLib;

namespace prinerix.CraftFromChestOptimized
{
    /// <summary>
    /// Delegates to the game's private members, resolved once.
    /// </summary>
    internal static class GameAccess
    {
        private static readonly Func<Container, long, bool> CheckAccessImpl =
            Bind<Func<Container, long, bool>>(typeof(Container), "CheckAccess",
                                              new[] { typeof(long) });

        private static readonly Action<Container> SaveImpl =
            Bind<Action<Container>>(typeof(Container), "Save", new Type[0]);

        private static readonly Action<InventoryGui, bool> UpdateCraftingPanelImpl =
            Bind<Action<InventoryGui, bool>>(typeof(InventoryGui), "UpdateCraftingPanel",
                                             new[] { typeof(bool) });

        /// <summary>
        /// An instance method bound to a delegate whose first parameter is the owner type becomes
        /// an open-instance delegate: the target object is passed on each call. A failed lookup
        /// yields null.
        /// </summary>
        private static T Bind<T>(Type owner, string name, params Type[] args) where T : class
        {
            MethodInfo method = AccessTools.Method(owner, name, args);
            return method == null ? null : (T)(object)Delegate.CreateDelegate(typeof(T), method);
        }

        internal static bool Ready => CheckAccessImpl != null && SaveImpl != null;

        internal static bool CheckAccess(Container container, long playerId)
        {
            // A missing method or an exception counts as no access, so ChestRegistry.Find leaves
            // that chest out.
            if (CheckAccessImpl == null) return false;
            try { return CheckAccessImpl(container, playerId); }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Does nothing when Save was not found.
        /// </summary>
        internal static void Save(Container container) => SaveImpl?.Invoke(container);

        internal static void RefreshCraftingPanel(InventoryGui gui)
        {
            if (gui == null || UpdateCraftingPanelImpl == null) return;
            try { UpdateCraftingPanelImpl(gui, false); }
            catch (Exception ex) { Plugin.Log.LogWarning($"Could not refresh the crafting panel: {ex.Message}"); }
        }
    }
}
