using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using prinerix.AutoCrafter;
using UnityEngine;
using Xunit;

namespace Tests
{
    // AutoCrafter's crafter, run in this process on stations set up as the game would.
    public class CrafterRuleTests
    {
        /// <summary>
        /// The inventory the AddItem postfix takes wood from. It is null outside the vanishing
        /// test, and the postfix's null check then makes it do nothing.
        /// </summary>
        private static Inventory s_vanishFrom;

        static CrafterRuleTests()
        {
            // A fresh ConfigFile gives each entry the default shown, such as a 50 m radius and 3
            // seconds a craft.
            var config = new ConfigFile();
            Plugin.Log = new ManualLogSource("AutoCrafter");
            Plugin.Radius = config.Bind("Crafting", "Radius", 50f);
            Plugin.CraftSeconds = config.Bind("Crafting", "CraftSeconds", 3f);
            Plugin.CountPlayerInventory = config.Bind("Crafting", "CountPlayerInventory", false);
            Plugin.PlayEffects = config.Bind("Crafting", "PlayEffects", true);
            Plugin.RequireKnownRecipes = config.Bind("Sharing", "RequireKnownRecipes", false);
        }

        private static CraftingStation Station(float x, StationJob job)
        {
            var go = new GameObject("station");
            go.transform.position = new Vector3(x, 0f, 0f);
            go.AddComponent<ZNetView>();
            CraftingStation station = go.AddComponent<CraftingStation>();
            station.m_name = "$piece_workbench";
            StationJobs.Save(station, job);
            return station;
        }

        // Runs the crafter's next tick, a second of game time on.
        private static void Tick(Player player)
        {
            for (int i = 0; i < 10; i++) PlayerLoop.RunFrame();
            Crafter.Tick(player);
        }

        // Another peer takes some of the ingredient while the product is being stored.
        private static void TakeWood() => s_vanishFrom?.RemoveItem("$item_wood", 3, -1, true);

        [Fact]
        public void ACraftWhoseIngredientVanishesIsUndone()
        {
            Player player = GameWorld.LocalPlayer(5000f);
            // The recipe's station is a separate object that only shares the workbench's name.
            var recipe = new Recipe { m_item = GameWorld.Item("Club"), m_craftingStation = new GameObject("kind").AddComponent<CraftingStation>(),
                                      m_resources = new[] { new Piece.Requirement { m_resItem = GameWorld.Item("Wood"), m_amount = 6 } } };
            recipe.m_craftingStation.m_name = "$piece_workbench";
            ObjectDB.instance.m_recipes.Add(recipe);
            Container chest = GameWorld.Chest(5000f, 2f, "Wood", 6);
            prinerix.AutoCrafter.ChestRegistry.Register(chest);
            var job = new StationJob();
            // An endless order for Club, with a target of 1.
            OrderRules.AddOrder(job, "Club", OrderMode.Endless, 1, true);
            CraftingStation station = Station(5000f, job);

            var harmony = new Harmony("tests.vanish");
            // From here every Inventory.AddItem also takes 3 wood from the chest, as happens when
            // the crafter stores the club. The 6 wood needed then no longer exist.
            harmony.Patch(AccessTools.Method(typeof(Inventory), nameof(Inventory.AddItem)), postfix: new HarmonyMethod(typeof(CrafterRuleTests), nameof(TakeWood)));
            s_vanishFrom = chest.GetInventory();
            StationState state;
            try
            {
                Tick(player);
                state = Crafter.StateOf(station);
            }
            finally
            {
                // Undone in this order so no later test sees the patch, the station or the extra
                // recipe.
                s_vanishFrom = null;
                harmony.UnpatchAll(harmony.Id);
                Object.Destroy(station.gameObject);
                ObjectDB.instance.m_recipes.Remove(recipe);
            }

            // The craft is undone: no club is left in the chest, and the order reports missing
            // ingredients.
            Assert.Equal(0, chest.GetInventory().CountItems("$item_club"));
            Assert.Equal(CraftStatus.NoIngredients, state.Orders[0]);
        }

        [Fact]
        public void AnItemABarrelRefusesGoesBackToTheChests()
        {
            Player player = GameWorld.LocalPlayer(6000f);
            // The chest holds one mead base. Only the barrel at 4 m has a conversion for it, and
            // the one at 6 m has none.
            Container chest = GameWorld.Chest(6000f, 2f, "MeadBase", 1);
            prinerix.AutoCrafter.ChestRegistry.Register(chest);
            Fermenter Barrel(float z)
            {
                var go = new GameObject("barrel");
                go.transform.position = new Vector3(6000f, 0f, z);
                go.AddComponent<ZNetView>();
                return go.AddComponent<Fermenter>();
            }
            Fermenter takes = Barrel(4f);
            takes.m_conversion.Add(new Fermenter.ItemConversion { m_from = GameWorld.Item("MeadBase"), m_to = GameWorld.Item("Mead"), m_producedItems = 6 });
            Fermenter refuses = Barrel(6f);
            FermentIndex.Register(takes);
            // Registered last, so it is the first the crafter tries to fill.
            FermentIndex.Register(refuses);
            // A job with fermenting on and no orders, so the tick only fills barrels.
            CraftingStation station = Station(6000f, new StationJob { Ferment = true });

            try { Tick(player); }
            finally { Object.Destroy(station.gameObject); }

            // The refusing barrel stays empty and the mead base ends in the other barrel, leaving
            // the chest with none.
            Assert.Equal("", refuses.GetContentName());
            Assert.Equal("$item_meadbase", takes.GetContentName());
            Assert.Equal(0, chest.GetInventory().CountItems("$item_meadbase"));
        }
    }
}
