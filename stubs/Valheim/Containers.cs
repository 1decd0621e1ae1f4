// Stand-in for the game's containers and the pieces around them: a container keeps its inventory in
// its ZDO (saved on every change, read back by Load), a private chest opens to its creator only, and
// a chest is in use while its window is open. Another player's ward refuses access inside its radius.
using System.Collections.Generic;
using UnityEngine;

public class Container : MonoBehaviour
{
    public enum PrivacySetting { Private, Public }

    public string m_name = "$piece_chestwood";
    public int m_width = 5;
    public int m_height = 2;
    public PrivacySetting m_privacy = PrivacySetting.Public;
    public bool m_checkGuardStone;
    public bool m_autoDestroyEmpty;
    public Vagon m_wagon;

    private ZNetView m_nview;
    private Piece m_piece;
    private Inventory m_inventory;
    private bool m_inUse;
    private bool m_loading;

    private void Awake()
    {
        m_nview = GetComponent<ZNetView>();
        m_piece = GetComponent<Piece>();
        m_inventory = new Inventory(m_name, null, m_width, m_height);
        m_inventory.m_onChanged += OnContainerChanged;
        Load();
    }

    private void OnContainerChanged()
    {
        if (!m_loading) Save();
    }

    public Inventory GetInventory() => m_inventory;

    public bool CheckAccess(long playerID) =>
        m_privacy != PrivacySetting.Private || (m_piece != null && m_piece.GetCreator() == playerID);

    public bool IsInUse() => m_inUse;

    public void SetInUse(bool inUse)
    {
        m_inUse = inUse;
        if (m_nview != null && m_nview.IsValid()) m_nview.GetZDO().Set(ZDOVars.s_inUse, inUse ? 1 : 0);
    }

    private void Save()
    {
        if (m_nview != null && m_nview.IsValid()) m_nview.GetZDO().Set(ZDOVars.s_items, m_inventory.Save());
    }

    private bool Load()
    {
        if (m_nview == null || !m_nview.IsValid()) return false;
        m_loading = true;
        try { m_inventory.Load(m_nview.GetZDO().GetString(ZDOVars.s_items)); }
        finally { m_loading = false; }
        return true;
    }
}

public class Vagon : MonoBehaviour { }

public class TombStone : MonoBehaviour { }

public class Incinerator : MonoBehaviour
{
    public Container m_container;
}

public class PrivateArea : MonoBehaviour
{
    private static readonly List<PrivateArea> m_allAreas = new List<PrivateArea>();

    public float m_radius = 10f;
    private Piece m_piece;

    private void Awake()
    {
        m_piece = GetComponent<Piece>();
        m_allAreas.Add(this);
    }

    private void OnDestroy() => m_allAreas.Remove(this);

    // False inside a ward whose creator is not the local player.
    public static bool CheckAccess(Vector3 point, float radius = 0f, bool flash = true, bool wardCheck = false)
    {
        long local = ZNet.LocalPeer;
        foreach (PrivateArea area in m_allAreas)
        {
            bool inside = Vector3.Distance(area.transform.position, point) <= area.m_radius + radius;
            if (inside && (area.m_piece == null || area.m_piece.GetCreator() != local)) return false;
        }
        return true;
    }
}
