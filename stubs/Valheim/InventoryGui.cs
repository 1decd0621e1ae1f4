// Stand-in for the game's inventory window and its crafting panel. Show(container) opens a chest's
// window (the chest is in use until it closes); the crafting panel shows the selected recipe's
// requirements, each written by SetupRequirement into the "res_amount" text of its element, and
// DoCrafting checks, consumes and puts the product in the bag.
using System.Runtime.CompilerServices;
using TMPro;
using UnityEngine;

public class InventoryGui : MonoBehaviour
{
    public static InventoryGui instance;

    public GameObject[] m_recipeRequirementList = new GameObject[4];
    private bool m_visible;
    private Container m_currentContainer;
    private CraftingStation m_craftStation;
    private Recipe m_craftRecipe;

    private void Awake()
    {
        instance = this;
        for (int i = 0; i < m_recipeRequirementList.Length; i++)
        {
            var element = new GameObject("req" + i);
            element.transform.parent = transform;
            var amount = new GameObject("res_amount");
            amount.transform.parent = element.transform;
            amount.AddComponent<TMP_Text>();
            m_recipeRequirementList[i] = element;
        }
    }

    public static bool IsVisible() => instance != null && instance.m_visible;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Show(Container container, int activeGroup = 1)
    {
        m_visible = true;
        if (m_currentContainer != null) m_currentContainer.SetInUse(false);
        m_currentContainer = container;
        if (container != null) container.SetInUse(true);
    }

    public void Hide()
    {
        m_visible = false;
        if (m_currentContainer != null) m_currentContainer.SetInUse(false);
        m_currentContainer = null;
        m_craftRecipe = null;
        UpdateCraftingPanel();
    }

    // A recipe picked in the crafting panel of the station being used.
    public void SelectRecipe(CraftingStation station, Recipe recipe)
    {
        m_craftStation = station;
        m_craftRecipe = recipe;
        UpdateCraftingPanel();
    }

    public void OnCraftPressed() => DoCrafting(Player.m_localPlayer);

    private void UpdateCraftingPanel(bool focusView = false)
    {
        Player player = Player.m_localPlayer;
        Piece.Requirement[] reqs = m_craftRecipe != null ? m_craftRecipe.m_resources : new Piece.Requirement[0];
        for (int i = 0; i < m_recipeRequirementList.Length; i++)
        {
            Transform element = m_recipeRequirementList[i].transform;
            if (i < reqs.Length && player != null) SetupRequirement(element, reqs[i], player, true, 1, 1);
            else element.Find("res_amount").GetComponent<TMP_Text>().text = string.Empty;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetupRequirement(Transform elementRoot, Piece.Requirement req, Player player, bool craft, int quality, int craftMultiplier)
    {
        // The game also fills in the element's icon and name and colours the amount by what the
        // player holds. This stub writes only the amount, req.GetAmount(quality) times
        // craftMultiplier, so player and craft go unused.
        elementRoot.Find("res_amount").GetComponent<TMP_Text>().text = (req.GetAmount(quality) * craftMultiplier).ToString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void DoCrafting(Player player)
    {
        Recipe recipe = m_craftRecipe;
        if (recipe == null || player == null) return;
        if (recipe.m_craftingStation != null && (m_craftStation == null || m_craftStation.m_name != recipe.m_craftingStation.m_name))
        {
            player.Message(MessageHud.MessageType.Center, "Requires " + recipe.m_craftingStation.m_name);
            return;
        }
        if (!player.HaveRequirements(recipe, false, 1))
        {
            player.Message(MessageHud.MessageType.Center, "Missing requirements");
            return;
        }
        if (!player.GetInventory().CanAddItem(recipe.m_item.gameObject, recipe.m_amount))
        {
            player.Message(MessageHud.MessageType.Center, "Inventory full");
            return;
        }
        player.ConsumeResources(recipe.m_resources, 1);
        player.GetInventory().AddItem(recipe.m_item.name, recipe.m_amount, 1, 0, player.GetPlayerID(), player.GetPlayerName(),
                                      new Vector2i(-1, -1), false, false, false);
        player.Message(MessageHud.MessageType.TopLeft, "Crafted " + recipe.m_item.m_itemData.m_shared.m_name);
        UpdateCraftingPanel();
    }
}
