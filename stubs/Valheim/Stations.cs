// Stand-in for the game's crafting stations and fermenters. Every live station is kept in
// m_allStations; a station has a level and is usable unless made otherwise. A fermenter keeps its
// content and start time in its ZDO; it is filled through RPC_AddItem and is ready once its time
// has passed on the network clock.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class CraftingStation : MonoBehaviour
{
    private static readonly List<CraftingStation> m_allStations = new List<CraftingStation>();

    public string m_name = string.Empty;
    public Sprite m_icon;
    public EffectList m_craftItemDoneEffects = new EffectList();
    // The station's level and whether it has what it needs to work (a roof, a fire), as the host
    // sets them.
    public int m_level = 1;
    public bool m_usable = true;

    private ZNetView m_nview;

    private void Awake()
    {
        m_nview = GetComponent<ZNetView>();
        m_allStations.Add(this);
    }

    private void OnDestroy() => m_allStations.Remove(this);

    public int GetLevel(bool checkExtensions = true) => m_level;

    public bool CheckUsable(Player player, bool showMessage) => m_usable;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetHoverText() => Localization.instance.Localize(m_name);
}

// Effects draw nothing here: there is no renderer.
public class EffectList
{
    public GameObject[] Create(Vector3 basePos, Quaternion baseRot, Transform baseParent = null, float scale = 1f, int variant = -1) =>
        new GameObject[0];
}

public class Fermenter : MonoBehaviour
{
    public enum Status { Empty = 0, Fermenting = 1, Ready = 3 }

    public class ItemConversion
    {
        public ItemDrop m_from;
        public ItemDrop m_to;
        public int m_producedItems = 4;
    }

    public float m_fermentationDuration = 2400f;
    public List<ItemConversion> m_conversion = new List<ItemConversion>();

    private ZNetView m_nview;

    private void Awake() => m_nview = GetComponent<ZNetView>();

    private string ContentPrefab() => m_nview != null && m_nview.IsValid() ? m_nview.GetZDO().GetString(ZDOVars.s_content) : string.Empty;

    private ItemConversion GetConversion(string prefab) => m_conversion.Find(c => c.m_from != null && c.m_from.name == prefab);

    // The shared name of what was put in, or "" for an empty barrel.
    public string GetContentName()
    {
        ItemConversion conversion = GetConversion(ContentPrefab());
        return conversion != null ? conversion.m_from.m_itemData.m_shared.m_name : string.Empty;
    }

    public Status GetStatus()
    {
        if (GetContentName().Length == 0) return Status.Empty;
        long start = m_nview.GetZDO().GetLong(ZDOVars.s_startTime);
        double seconds = (ZNet.instance.GetTime() - new DateTime(start, DateTimeKind.Utc)).TotalSeconds;
        return seconds >= m_fermentationDuration ? Status.Ready : Status.Fermenting;
    }

    // An empty barrel takes the item whose prefab name hashes to itemHash, if it can ferment it.
    private void RPC_AddItem(long sender, int itemHash, bool queued)
    {
        if (GetStatus() != Status.Empty) return;
        ItemConversion conversion = m_conversion.Find(c => c.m_from != null && c.m_from.name.GetStableHashCode() == itemHash);
        if (conversion == null) return;
        ZDO zdo = m_nview.GetZDO();
        zdo.Set(ZDOVars.s_content, conversion.m_from.name);
        zdo.Set(ZDOVars.s_startTime, ZNet.instance.GetTime().Ticks);
    }
}
