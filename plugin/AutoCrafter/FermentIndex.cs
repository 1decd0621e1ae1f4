/*
 * Indexes fermenter conversions by input item name and tracks live fermenters for proximity
 * queries. Fermenters join the tracking list through Register. Both proximity scans prune
 * destroyed entries as they go. The conversion table is built lazily on first lookup, from a
 * registered fermenter or else from the scene's fermenter prefab. Each lookup retries the build
 * until it yields at least one entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace prinerix.AutoCrafter;

internal static class FermentIndex
{
    internal struct Conversion
    {
        /// <summary>
        /// FromPrefab and ToPrefab hold the item prefabs' object names, while FromShared and
        /// ToShared hold their shared item names, the form barrel content is reported in.
        /// </summary>
        internal string FromPrefab;
        internal string FromShared;
        internal string ToPrefab;
        internal string ToShared;
        internal int Produced;
    }

    /// <summary>
    /// Keyed by FromShared with ordinal comparison; the first table entry for a given input wins
    /// and later duplicates are skipped.
    /// </summary>
    private static readonly Dictionary<string, Conversion> ByFromShared =
        new(StringComparer.Ordinal);

    private static readonly List<Conversion> Conversions = new(16);
    private static readonly List<Fermenter> Live = new(16);
    private static bool _built;

    internal static IReadOnlyList<Conversion> All { get { EnsureBuilt(); return Conversions; } }

    internal static void Register(Fermenter fermenter)
    {
        if (fermenter != null && !Live.Contains(fermenter)) Live.Add(fermenter);
    }

    internal static bool TryGetByShared(string sharedName, out Conversion conversion)
    {
        EnsureBuilt();
        conversion = default;
        return !string.IsNullOrEmpty(sharedName) && ByFromShared.TryGetValue(sharedName, out conversion);
    }

    internal static void Nearby(Vector3 center, float radius, List<Fermenter> result)
    {
        result.Clear();
        float r2 = radius * radius;
        // Walks backwards so RemoveAt of a destroyed fermenter does not shift entries not yet
        // visited. Distances compare squared: radius 5 gives r2 25, and a barrel at offset (3, 4,
        // 0) has sqrMagnitude 25 and is included.
        for (int i = Live.Count - 1; i >= 0; i--)
        {
            Fermenter fermenter = Live[i];
            if (fermenter == null) { Live.RemoveAt(i); continue; }
            if ((fermenter.transform.position - center).sqrMagnitude <= r2) result.Add(fermenter);
        }
    }

    internal static int CountBarrels(Vector3 center, float radius, string sharedName)
    {
        float r2 = radius * radius;
        int count = 0;
        for (int i = Live.Count - 1; i >= 0; i--)
        {
            Fermenter fermenter = Live[i];
            if (fermenter == null) { Live.RemoveAt(i); continue; }
            if ((fermenter.transform.position - center).sqrMagnitude > r2) continue;
            try
            {
                // A fermenter whose content read throws is left uncounted rather than aborting the
                // scan.
                if (GameAccess.ContentOf(fermenter) == sharedName) count++;
            }
            catch (Exception) { }
        }
        return count;
    }

    private static void EnsureBuilt()
    {
        if (_built) return;

        List<Fermenter.ItemConversion> table = null;
        foreach (Fermenter fermenter in Live)
        {
            if (fermenter == null || fermenter.m_conversion == null || fermenter.m_conversion.Count == 0) continue;
            table = fermenter.m_conversion;
            break;
        }
        if (table == null && ZNetScene.instance != null)
        {
            GameObject prototype = ZNetScene.instance.GetPrefab("fermenter");
            table = prototype != null ? prototype.GetComponent<Fermenter>()?.m_conversion : null;
        }
        // Nothing is marked built here, so the next lookup tries again once a fermenter registers
        // or the scene has the prefab.
        if (table == null || table.Count == 0) return;

        foreach (Fermenter.ItemConversion entry in table)
        {
            string from = entry.m_from?.m_itemData?.m_shared?.m_name;
            string to = entry.m_to?.m_itemData?.m_shared?.m_name;
            if (string.IsNullOrEmpty(from) || string.IsNullOrEmpty(to) || ByFromShared.ContainsKey(from)) continue;
            Conversion conversion = new()
            {
                FromPrefab = entry.m_from.name, FromShared = from,
                ToPrefab = entry.m_to.name, ToShared = to, Produced = entry.m_producedItems
            };
            ByFromShared[from] = conversion;
            Conversions.Add(conversion);
        }
        _built = ByFromShared.Count > 0;
    }
}
