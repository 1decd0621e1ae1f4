using UnityEngine;

namespace Tests
{
    // Game objects for the rule tests that run the parts' classes in this process, made through the
    // stand-ins as the example host makes them. Each test keeps to its own stretch of the world.
    internal static class GameWorld
    {
        static GameWorld()
        {
            var game = new GameObject("_Game");
            game.AddComponent<ZNet>();
            game.AddComponent<ObjectDB>();
            foreach (string prefab in new[] { "Wood", "Club", "MeadBase", "Mead" })
            {
                var item = new GameObject(prefab);
                item.SetActive(false);
                ItemDrop drop = item.AddComponent<ItemDrop>();
                drop.m_itemData.m_shared.m_name = "$item_" + prefab.ToLowerInvariant();
                drop.m_itemData.m_shared.m_maxStackSize = 50;
                ObjectDB.instance.m_items.Add(item);
            }
        }

        internal static ItemDrop Item(string prefab) => ObjectDB.instance.GetItemPrefab(prefab).GetComponent<ItemDrop>();

        internal static Player LocalPlayer(float x)
        {
            Player player = new GameObject("player").AddComponent<Player>();
            player.transform.position = new Vector3(x, 0f, 0f);
            Player.m_localPlayer = player;
            return player;
        }

        internal static void Give(Inventory inventory, string prefab, int count) =>
            inventory.AddItem(prefab, count, 1, 0, 0L, string.Empty, new Vector2i(-1, -1), false, false, false);

        // A player-built chest with its collider on the piece layer.
        internal static Container Chest(float x, float z, string prefab = null, int count = 0)
        {
            var go = new GameObject("chest") { layer = LayerMask.NameToLayer("piece") };
            go.transform.position = new Vector3(x, 0f, z);
            go.AddComponent<ZNetView>();
            go.AddComponent<Piece>().SetCreator(Player.m_localPlayer.GetPlayerID());
            go.AddComponent<Collider>();
            Container chest = go.AddComponent<Container>();
            if (prefab != null) Give(chest.GetInventory(), prefab, count);
            return chest;
        }
    }
}
