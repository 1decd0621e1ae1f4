// Stand-in for the game's player: a bag, known recipes, what it looks at, and the requirement
// checks that crafting and building go through (counted with Inventory.CountItems, consumed with
// the four-argument Inventory.RemoveItem). Messages are printed as "[Message TopLeft] text".
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class Player : MonoBehaviour
{
    public enum RequirementMode { CanBuild }

    public static Player m_localPlayer;
    private static long s_nextId = 100;

    public string m_playerName = string.Empty;
    public GameObject m_hovering;
    private readonly long m_playerID = ++s_nextId;
    private readonly Inventory m_inventory = new Inventory("Inventory", null, 8, 4);
    private readonly HashSet<string> m_knownRecipes = new HashSet<string>();

    public Inventory GetInventory() => m_inventory;
    public long GetPlayerID() => m_playerID;
    public string GetPlayerName() => m_playerName;
    /// <summary>
    /// Death and teleporting always read as false in this stub, while in the game they follow the
    /// player's current state.
    /// </summary>
    public bool IsDead() => false;
    public bool IsTeleporting() => false;
    public GameObject GetHoverObject() => m_hovering;

    public bool IsRecipeKnown(string name) => m_knownRecipes.Contains(name);
    public void AddKnownRecipe(Recipe recipe) => m_knownRecipes.Add(recipe.m_item.m_itemData.m_shared.m_name);

    public void Message(MessageHud.MessageType type, string msg, int amount = 0, Sprite icon = null, bool priority = false) =>
        System.Console.WriteLine($"[Message {type}] {Localization.instance.Localize(msg)}");

    private static string NameOf(Piece.Requirement req) => req.m_resItem.m_itemData.m_shared.m_name;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool HaveRequirements(Piece piece, RequirementMode mode)
    {
        foreach (Piece.Requirement req in piece.m_resources)
            if (m_inventory.CountItems(NameOf(req)) < req.GetAmount(0)) return false;
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool HaveRequirements(Recipe recipe, bool discover, int qualityLevel, int amount = 1) =>
        HaveRequirementItems(recipe, discover, qualityLevel, amount);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool HaveRequirementItems(Recipe piece, bool discover, int qualityLevel, int amount = 1)
    {
        foreach (Piece.Requirement req in piece.m_resources)
            if (m_inventory.CountItems(NameOf(req)) < req.GetAmount(qualityLevel) * amount) return false;
        return true;
    }

    // The first item of the bag that one of the recipe's requirements takes, with how many it takes.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ItemDrop.ItemData GetFirstRequiredItem(Inventory inventory, Recipe recipe, int qualityLevel, out int amount, out int extraAmount, int craftMultiplier = 1)
    {
        extraAmount = 0;
        foreach (Piece.Requirement req in recipe.m_resources)
        {
            amount = req.GetAmount(qualityLevel) * craftMultiplier;
            ItemDrop.ItemData item = inventory.GetAllItems().Find(i => i.m_shared.m_name == NameOf(req));
            if (item != null && inventory.CountItems(NameOf(req)) >= amount) return item;
        }
        amount = 0;
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ConsumeResources(Piece.Requirement[] requirements, int qualityLevel, int itemQuality = -1, int multiplier = 1)
    {
        foreach (Piece.Requirement req in requirements)
        {
            int amount = req.GetAmount(qualityLevel) * multiplier;
            if (amount > 0) m_inventory.RemoveItem(NameOf(req), amount, itemQuality, true);
        }
    }

    // Places a piece where the player stands, paid from what the requirement checks find.
    public bool PlacePiece(Piece piece)
    {
        if (!HaveRequirements(piece, RequirementMode.CanBuild))
        {
            Message(MessageHud.MessageType.Center, "Missing requirements");
            return false;
        }
        ConsumeResources(piece.m_resources, 0);
        var placed = new GameObject(piece.name);
        placed.transform.position = transform.position;
        placed.AddComponent<Piece>().SetCreator(m_playerID);
        return true;
    }
}
