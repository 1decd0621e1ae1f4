/*
 * Resolves non-public game members by name once, during static initialization, and exposes them as
 * wrappers that fall back to null, false, -1 or no action when a member is missing. FermenterReady
 * and Ready report whether the fermenter set and the container and station set resolved with the
 * expected field types, so callers can check them before relying on the wrappers. Bound signatures
 * are called through open-instance delegates, while the status method and the fields go through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using HarmonyLib;

namespace prinerix.AutoCrafter;

// Game members that carry no public surface, resolved once and invoked through delegates. A layout
// change loses our hooks and panel rather than the game process, which referencing them directly could not.
internal static class GameAccess
{
    // Fermenter states as reported by the game's status check.
    internal const int BarrelEmpty = 0;
    internal const int BarrelReady = 3;

    /// <summary>
    /// Returns null when no method matches the name and parameter types; otherwise the instance
    /// method becomes a delegate whose first parameter is the target object.
    /// </summary>
    private static T Bind<T>(Type owner, string name, params Type[] paramTypes) where T : class
    {
        MethodInfo method = AccessTools.Method(owner, name, paramTypes);
        return method == null ? null : (T)(object)Delegate.CreateDelegate(typeof(T), method);
    }

    /// <summary>
    /// Field types are compared exactly, so a field of another type reads as not ready.
    /// </summary>
    internal static bool FermenterReady => ContentNameImpl != null && FermenterView != null
        && FermenterView.FieldType == typeof(ZNetView) && FermenterStatus != null && AddItemRpc != null;

    internal static bool Ready => CheckAccessImpl != null && ContainerView != null
        && ContainerView.FieldType == typeof(ZNetView) && StationView != null
        && StationView.FieldType == typeof(ZNetView) && StationList != null
        && StationList.FieldType == typeof(List<CraftingStation>);

    private static readonly Func<Container, long, bool> CheckAccessImpl =
        Bind<Func<Container, long, bool>>(typeof(Container), "CheckAccess", typeof(long));
    private static readonly FieldInfo ContainerView = AccessTools.Field(typeof(Container), "m_nview");
    private static readonly Func<Container, bool> ContainerLoad =
        Bind<Func<Container, bool>>(typeof(Container), "Load");
    private static readonly FieldInfo StationView = AccessTools.Field(typeof(CraftingStation), "m_nview");
    private static readonly FieldInfo StationList = AccessTools.Field(typeof(CraftingStation), "m_allStations");
    private static readonly Func<Fermenter, string> ContentNameImpl =
        Bind<Func<Fermenter, string>>(typeof(Fermenter), "GetContentName");
    private static readonly FieldInfo FermenterView = AccessTools.Field(typeof(Fermenter), "m_nview");
    private static readonly MethodInfo FermenterStatus = AccessTools.Method(typeof(Fermenter), "GetStatus");
    private static readonly Action<Fermenter, long, int, bool> AddItemRpc =
        Bind<Action<Fermenter, long, int, bool>>(typeof(Fermenter), "RPC_AddItem", typeof(long), typeof(int), typeof(bool));

    /// <summary>
    /// A missing binding or any exception from the game denies access.
    /// </summary>
    internal static bool CheckAccess(Container container, long playerId)
    {
        if (CheckAccessImpl == null) return false;
        try { return CheckAccessImpl(container, playerId); }
        catch (Exception) { return false; }
    }

    internal static ZNetView NetViewOf(Container container) => ContainerView?.GetValue(container) as ZNetView;

    /// <summary>
    /// Load's result is discarded and its exceptions swallowed, so the caller learns nothing either
    /// way.
    /// </summary>
    internal static void RefreshContainer(Container container)
    {
        try { ContainerLoad?.Invoke(container); }
        catch (Exception) { }
    }

    internal static ZNetView NetViewOf(CraftingStation station) => StationView?.GetValue(station) as ZNetView;

    // Content is the produce's shared item name; "" means the barrel holds nothing.
    internal static string ContentOf(Fermenter fermenter) => ContentNameImpl?.Invoke(fermenter);

    internal static ZNetView NetViewOf(Fermenter fermenter) =>
        FermenterView?.GetValue(fermenter) as ZNetView;

    // The game's own state check, so we never second-guess it from raw fields.
    internal static int StatusOf(Fermenter fermenter)
    {
        try
        {
            // The boxed return value goes through Convert.ToInt32, and -1 means the method was not
            // found or the call threw, kept apart from BarrelEmpty and BarrelReady.
            return FermenterStatus == null ? -1 : Convert.ToInt32(FermenterStatus.Invoke(fermenter, null));
        }
        catch (Exception) { return -1; }
    }

    /// <summary>
    /// Calls the add-item handler directly rather than through a network RPC, with sender 0 and the
    /// prefab name's stable hash. itemPrefab must be non-null whenever the handler is bound.
    /// </summary>
    internal static void AddToBarrel(Fermenter fermenter, string itemPrefab) =>
        AddItemRpc?.Invoke(fermenter, 0L, itemPrefab.GetStableHashCode(), false);

    // Clears the barrel's content, start time and queued flag.
    internal static bool EmptyBarrel(Fermenter fermenter)
    {
        ZNetView view = NetViewOf(fermenter);
        // Without a valid network view there is no ZDO to write, so the barrel is left unchanged
        // and false is returned.
        if (view == null || !view.IsValid()) return false;
        ZDO zdo = view.GetZDO();
        zdo.Set(ZDOVars.s_content, string.Empty);
        zdo.Set(ZDOVars.s_startTime, 0L);
        zdo.Set(ZDOVars.s_cheatedQueued, false);
        return true;
    }

    /// <summary>
    /// Reads a static field, hence the null target, and yields null when the field is missing or
    /// holds anything but a List&lt;CraftingStation&gt;.
    /// </summary>
    internal static List<CraftingStation> Stations => StationList?.GetValue(null) as List<CraftingStation>;
}
