// Stand-in for the game's items, inventories, item database, recipes and pieces. An inventory is a
// grid of slots; stacks go up to the item's max stack; items are counted and removed by their
// shared name; m_onChanged is raised after every change; AddItem adds all or nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using UnityEngine;

public struct Vector2i
{
    public int x, y;
    public Vector2i(int x, int y) { this.x = x; this.y = y; }
}

public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new ItemData();

    public class ItemData
    {
        public SharedData m_shared = new SharedData();
        public int m_stack = 1;
        public int m_quality = 1;
        public GameObject m_dropPrefab;
        public Vector2i m_gridPos;
        public long m_crafterID;
        public string m_crafterName = string.Empty;

        public class SharedData
        {
            public string m_name = string.Empty;
            public int m_maxStackSize = 1;
            public Sprite[] m_icons = new Sprite[0];
        }
    }
}

public class Inventory
{
    public Action m_onChanged;
    private readonly int m_width;
    private readonly int m_height;
    private readonly List<ItemDrop.ItemData> m_inventory = new List<ItemDrop.ItemData>();

    public Inventory(string name, Sprite bkg, int w, int h)
    {
        // The name and background sprite are dropped here; the game's inventory keeps both.
        m_width = w;
        m_height = h;
    }

    public List<ItemDrop.ItemData> GetAllItems() => m_inventory;

    private static bool Matches(ItemDrop.ItemData item, string name, int quality) =>
        item.m_shared.m_name == name && (quality < 0 || item.m_quality == quality);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int CountItems(string name, int quality = -1, bool matchWorldLevel = true)
    {
        int count = 0;
        foreach (ItemDrop.ItemData item in m_inventory)
            if (Matches(item, name, quality)) count += item.m_stack;
        return count;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool HaveItem(string name, bool matchWorldLevel = true) => CountItems(name, -1, matchWorldLevel) > 0;

    public bool ContainsItemByName(string name) => m_inventory.Exists(item => item.m_shared.m_name == name);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveItem(string name, int amount, int itemQuality = -1, bool worldLevelBased = true)
    {
        for (int i = m_inventory.Count - 1; i >= 0 && amount > 0; i--)
        {
            ItemDrop.ItemData item = m_inventory[i];
            if (!Matches(item, name, itemQuality)) continue;
            int take = Math.Min(item.m_stack, amount);
            item.m_stack -= take;
            amount -= take;
            if (item.m_stack == 0) m_inventory.RemoveAt(i);
        }
        Changed();
    }

    public bool CanAddItem(GameObject prefab, int stack = -1)
    {
        ItemDrop.ItemData data = prefab.GetComponent<ItemDrop>().m_itemData;
        return Room(data.m_shared, data.m_quality) >= (stack < 0 ? data.m_stack : stack);
    }

    // The item is made from its prefab in the item database; nothing is added unless all of it fits.
    public ItemDrop.ItemData AddItem(string name, int stack, int quality, int variant, long crafterID, string crafterName,
                                     Vector2i position, bool pickedUp, bool keepWorldLevel, bool quiet)
    {
        // This stub ignores variant, position, pickedUp, keepWorldLevel and quiet, while the game
        // stores the variant on the new item.
        GameObject prefab = ObjectDB.instance != null ? ObjectDB.instance.GetItemPrefab(name) : null;
        if (prefab == null || stack <= 0) return null;
        ItemDrop.ItemData.SharedData shared = prefab.GetComponent<ItemDrop>().m_itemData.m_shared;
        if (Room(shared, quality) < stack) return null;

        ItemDrop.ItemData last = null;
        foreach (ItemDrop.ItemData item in m_inventory)
        {
            if (stack == 0) break;
            if (!Matches(item, shared.m_name, quality) || item.m_stack >= shared.m_maxStackSize) continue;
            int add = Math.Min(shared.m_maxStackSize - item.m_stack, stack);
            item.m_stack += add;
            stack -= add;
            last = item;
        }
        while (stack > 0)
        {
            int add = Math.Min(shared.m_maxStackSize, stack);
            last = Make(prefab, add, quality, FreeSlot());
            last.m_crafterID = crafterID;
            last.m_crafterName = crafterName;
            m_inventory.Add(last);
            stack -= add;
        }
        Changed();
        return last;
    }

    private int Room(ItemDrop.ItemData.SharedData shared, int quality)
    {
        int room = (m_width * m_height - m_inventory.Count) * shared.m_maxStackSize;
        foreach (ItemDrop.ItemData item in m_inventory)
            if (Matches(item, shared.m_name, quality)) room += Math.Max(0, shared.m_maxStackSize - item.m_stack);
        return room;
    }

    private Vector2i FreeSlot()
    {
        for (int y = 0; y < m_height; y++)
            for (int x = 0; x < m_width; x++)
                if (!m_inventory.Exists(item => item.m_gridPos.x == x && item.m_gridPos.y == y)) return new Vector2i(x, y);
        return new Vector2i(-1, -1);
    }

    private static ItemDrop.ItemData Make(GameObject prefab, int stack, int quality, Vector2i slot) => new ItemDrop.ItemData
    {
        m_shared = prefab.GetComponent<ItemDrop>().m_itemData.m_shared,
        m_stack = stack,
        m_quality = quality,
        m_dropPrefab = prefab,
        m_gridPos = slot,
    };

    private void Changed() => m_onChanged?.Invoke();

    // The text a container keeps in its ZDO: "prefab,stack,quality,x,y" a slot, slots split by ';'.
    internal string Save()
    {
        // The game's inventory saves into a binary ZPackage, and the container stores that package
        // as Base64. This text form is the stub's own.
        var slots = new List<string>();
        foreach (ItemDrop.ItemData item in m_inventory)
            slots.Add($"{item.m_dropPrefab.name},{item.m_stack},{item.m_quality},{item.m_gridPos.x},{item.m_gridPos.y}");
        return string.Join(";", slots);
    }

    // Read back without raising m_onChanged, as loading is no change.
    internal void Load(string data)
    {
        m_inventory.Clear();
        foreach (string slot in data.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string[] f = slot.Split(',');
            GameObject prefab = ObjectDB.instance.GetItemPrefab(f[0]);
            if (prefab == null) continue;
            int Int(int i) => int.Parse(f[i], CultureInfo.InvariantCulture);
            m_inventory.Add(Make(prefab, Int(1), Int(2), new Vector2i(Int(3), Int(4))));
        }
    }
}

public class ObjectDB : MonoBehaviour
{
    public static ObjectDB instance;
    public List<GameObject> m_items = new List<GameObject>();
    public List<Recipe> m_recipes = new List<Recipe>();

    private void Awake() => instance = this;

    public GameObject GetItemPrefab(string name) => m_items.Find(item => item.name == name);
}

public class Recipe : UnityEngine.Object
{
    public ItemDrop m_item;
    public int m_amount = 1;
    public bool m_enabled = true;
    public CraftingStation m_craftingStation;
    public int m_minStationLevel = 1;
    public bool m_requireOnlyOneIngredient;
    public bool m_noCraftOnlyUpgrade;
    public Piece.Requirement[] m_resources = new Piece.Requirement[0];

    public int GetRequiredStationLevel(int quality) => Math.Max(1, m_minStationLevel) + quality - 1;
}

public class Piece : MonoBehaviour
{
    public string m_name = string.Empty;
    public Requirement[] m_resources = new Requirement[0];
    /// <summary>
    /// The game keeps the creator in the piece's ZDO. This stub holds it in a field, so it is
    /// neither saved nor shared.
    /// </summary>
    private long m_creator;

    public long GetCreator() => m_creator;
    public void SetCreator(long uid) => m_creator = uid;

    public class Requirement
    {
        public ItemDrop m_resItem;
        public int m_amount = 1;
        public int m_amountPerLevel = 1;

        // The first level costs m_amount; each upgrade level after it m_amountPerLevel.
        public int GetAmount(int qualityLevel) => qualityLevel <= 1 ? m_amount : (qualityLevel - 1) * m_amountPerLevel;
    }
}
