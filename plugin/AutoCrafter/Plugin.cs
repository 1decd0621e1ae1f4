/*
 * BepInEx entry point that wires the crafter into the game. Awake binds the settings, stops if
 * GameAccess is not ready, applies the Harmony patches in tiers, adds the HUD window, and
 * registers the chests and fermenters already loaded. Update then prunes the chest registry on a
 * timer, ticks the crafter for a living local player, and opens or closes the HUD on the menu key.
 * The patch classes feed game events into the registries, the chest link and the hover text, and
 * each logs only its first failure, while two of them hide input from the game whenever the HUD
 * blocks it.
 */
using System;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace prinerix.AutoCrafter
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    public class Plugin : BaseUnityPlugin
    {
        /// <summary>
        /// Also used as the Harmony id, so UnpatchSelf removes only the patches made under it.
        /// </summary>
        public const string PluginGuid = "com.prinerix.autocrafter";
        public const string PluginName = "AutoCrafter";
        public const string PluginVersion = "0.2.0";

        /// <summary>
        /// Patched first, and any failure here disables the whole mod.
        /// </summary>
        private static readonly Type[] CorePatches = new[]
        {
            typeof(ContainerAwakePatch),
            typeof(FermenterAwakePatch)
        };
        /// <summary>
        /// A failure here turns the HUD off but leaves the mod running.
        /// </summary>
        private static readonly Type[] HudPatches = new[] { typeof(TextInputVisiblePatch) };
        // Optional interface finish; losing one only costs that feature.
        private static readonly Type[] OptionalPatches = new[]
        {
            typeof(ScrollWheelPatch),
            typeof(StationHoverTextPatch),
            typeof(ChestOpenedPatch)
        };

        /// <summary>
        /// Set first thing in Awake, and the static patch classes log through it.
        /// </summary>
        internal static BepInEx.Logging.ManualLogSource Log;

        internal static ConfigEntry<KeyboardShortcut> MenuKey;
        internal static ConfigEntry<float> HudScale;
        internal static ConfigEntry<bool> Enabled;
        internal static ConfigEntry<float> Radius;
        internal static ConfigEntry<float> CraftSeconds;
        internal static ConfigEntry<bool> CountPlayerInventory;
        internal static ConfigEntry<bool> PlayEffects;
        internal static ConfigEntry<bool> ShowOnHover;
        internal static ConfigEntry<bool> RequireKnownRecipes;

        /// <summary>
        /// Stays null when Awake stops at the readiness check, hence the null-conditional in
        /// OnDestroy.
        /// </summary>
        private Harmony _harmony;
        /// <summary>
        /// Starts at 0, so the first Update prunes at once.
        /// </summary>
        private float _nextPrune;
        /// <summary>
        /// Once set, later crafter errors are dropped without logging for as long as this plugin
        /// instance lives.
        /// </summary>
        private bool _tickReported;
        private const float PruneInterval = 30f;

        /// <summary>
        /// Shown in the load message, and BindConfig keeps it in step with MenuKey.
        /// </summary>
        internal static string MenuKeyLabel { get; private set; } = "H";

        /// <summary>
        /// Logging is set up before anything can log. The settings are bound before the readiness
        /// check, so their entries exist even when the mod turns itself off. Setting enabled to
        /// false stops Unity from calling Update.
        /// </summary>
        private void Awake()
        {
            Log = Logger;
            BindConfig();

            if (!GameAccess.Ready)
            {
                Logger.LogError("Valheim internals changed (Container.CheckAccess, CraftingStation.m_allStations or the network views not found); mod disabled.");
                enabled = false;
                return;
            }

            _harmony = new Harmony(PluginGuid);
            if (!ApplyPatches())
            {
                enabled = false;
                return;
            }

            // Added only after the patches succeed, so a disabled mod never gets a HUD component.
            Hud.Window = gameObject.AddComponent<HudWindow>();

            // Every chest and fermenter already in the scene, then new ones as they are made.
            ChestRegistry.SeedFromScene();
            foreach (Fermenter fermenter in FindObjectsByType<Fermenter>(FindObjectsSortMode.None))
            {
                FermentIndex.Register(fermenter);
            }

            // Notes in the log whether the HUD is usable, and gives the chest radius rounded to
            // whole metres.
            Logger.LogInfo(PluginName + " " + PluginVersion + " loaded (" + MenuKeyLabel + " opens the " + (Hud.Available ? "HUD" : "HUD (unavailable)") + ", " + string.Format("chests within {0:0} m)", Radius.Value));
        }

        private void BindConfig()
        {
            MenuKey = Config.Bind("Keys", "MenuKey", new KeyboardShortcut(KeyCode.H),
                "Opens the HUD. Look at a crafting station first to edit its orders; without one it opens the panel of all the stations loaded nearby.");
            MenuKeyLabel = MenuKey.Value.ToString();
            // Keeps the label current when the shortcut is changed while the game runs.
            MenuKey.SettingChanged += (_, __) => { MenuKeyLabel = MenuKey.Value.ToString(); };

            // AcceptableValueRange makes BepInEx hold HudScale within 0.5 to 2.5, and Radius and
            // CraftSeconds are bounded the same way.
            HudScale = Config.Bind("Hud", "HudScale", 1f, new ConfigDescription(
                "Size of the HUD. 1 is sized for the screen height; raise it if the text is too small.",
                new AcceptableValueRange<float>(0.5f, 2.5f)));
            ShowOnHover = Config.Bind("Hud", "ShowOrdersOnHover", true,
                "Show the key and the number of orders when you look at a crafting station.");

            Enabled = Config.Bind("Crafting", "Enabled", true,
                "Master switch. Off, no station crafts on its own (orders are kept).");
            Radius = Config.Bind("Crafting", "Radius", 50f,
                new ConfigDescription("How far from a station (in metres) its chests are used: ingredients come from them and what it makes goes into them.", new AcceptableValueRange<float>(5f, 100f)));
            CraftSeconds = Config.Bind("Crafting", "CraftSeconds", 3f,
                new ConfigDescription("Seconds a station rests after each craft.", new AcceptableValueRange<float>(0.5f, 60f)));
            CountPlayerInventory = Config.Bind("Crafting", "CountPlayerInventory", false,
                "Stock orders also count what you carry. Off, only the chests around the station count.");
            PlayEffects = Config.Bind("Crafting", "PlayEffects", true,
                "Play the station's own crafting sound and effect after each craft.");
            RequireKnownRecipes = Config.Bind("Sharing", "RequireKnownRecipes", false,
                "A station's orders were added by a player who knew the recipe, so by default they are run as they are, even by a game whose character has not learned that recipe. Turn on to craft only recipes this character knows (an order for another recipe then says \"recipe not known\").");
        }

        // Three tiers. The core patches (registering chests and fermenters) are required: losing
        // one disables the mod and undoes the others. Losing the HUD patch turns the HUD off, and
        // losing an optional patch only costs that part.
        private bool ApplyPatches()
        {
            foreach (Type type in CorePatches)
            {
                try { _harmony.PatchAll(type); }
                catch (Exception exception)
                {
                    Logger.LogError("Required patch " + type.Name + " failed, mod disabled: " + exception.Message);
                    // Removes the core patches already applied in this loop before reporting
                    // failure.
                    _harmony.UnpatchSelf();
                    return false;
                }
            }

            // One failed HUD patch is enough to mark the HUD unavailable, but the loop still tries
            // the rest.
            bool hudPatched = true;
            foreach (Type type in HudPatches)
            {
                try { _harmony.PatchAll(type); }
                catch (Exception exception)
                {
                    hudPatched = false;
                    Logger.LogWarning("HUD patch " + type.Name + " failed (" + exception.Message + "); the HUD is off, the stations keep their orders.");
                }
            }

            Hud.Available = hudPatched;

            foreach (Type type in OptionalPatches)
            {
                try { _harmony.PatchAll(type); }
                catch (Exception exception) { Logger.LogWarning("Optional patch " + type.Name + " failed (" + exception.Message + "); that feature is off."); }
            }

            // HUD and optional patch failures still count as success.
            return true;
        }

        private void OnDestroy()
        {
            // The window is closed before the patches are removed.
            Hud.Close();
            _harmony?.UnpatchSelf();
        }

        private void Update()
        {
            // Unscaled time keeps the 30-second prune running while the game's time scale is
            // changed. It runs before the player check, so it also happens with no living player.
            if (Time.unscaledTime >= _nextPrune)
            {
                _nextPrune = Time.unscaledTime + PruneInterval;
                ChestRegistry.Prune();
            }

            Player player = Player.m_localPlayer;
            // Without a living, non-teleporting local player, neither the crafter nor the menu key
            // runs.
            if (player == null || player.IsDead() || player.IsTeleporting())
            {
                return;
            }

            // The master switch only stops crafting, and the HUD still opens.
            if (Enabled.Value)
            {
                try { Crafter.Tick(player); }
                catch (Exception exception)
                {
                    // Logged once, not every frame.
                    if (!_tickReported)
                    {
                        _tickReported = true;
                        Logger.LogError("The crafter failed (further errors are not logged): " + exception);
                    }
                }
            }

            // Read once per frame and used both for closing and for opening.
            bool openPressed = MenuKey.Value.IsDown();

            if (Hud.IsOpen)
            {
                // The menu key closes the window, unless it is being typed into the edit box.
                if (openPressed && (Hud.Window == null || !Hud.Window.Typing))
                {
                    Hud.Close();
                }
                // Returning here means the press that closed the HUD cannot reopen it in the same
                // frame.
                return;
            }

            if (!openPressed || !InputAllowed())
            {
                return;
            }

            // Errors from opening are logged on every press, unlike the crafter's.
            try { Actions.OpenHud(); }
            catch (Exception exception) { Logger.LogError("Action failed: " + exception); }
        }

        // The menu key may only open the HUD when nothing else owns the keyboard: the chat line,
        // the console, the text-entry dialogs, the menu, the map, the inventory, the store, a
        // popup and the build menu.
        private static bool InputAllowed()
        {
            return (Chat.instance == null || !Chat.instance.HasFocus()) && !Console.IsVisible() && !TextInput.IsVisible() && !Menu.IsVisible() && !Minimap.IsOpen() && !InventoryGui.IsVisible() && !StoreGui.IsVisible() && !UnifiedPopup.IsVisible() && !global::Hud.IsPieceSelectionVisible();
        }
    }

    /// <summary>
    /// Runs after every Container.Awake and adds that container to ChestRegistry.
    /// </summary>
    [HarmonyPatch(typeof(Container), "Awake")]
    internal static class ContainerAwakePatch
    {
        /// <summary>
        /// One flag per patch class, so each class logs only its first failure.
        /// </summary>
        private static bool _reported;

        private static void Postfix(Container __instance)
        {
            try { ChestRegistry.Register(__instance); }
            catch (Exception exception)
            {
                if (!_reported)
                {
                    _reported = true;
                    Plugin.Log.LogError("Could not register a container: " + exception);
                }
            }
        }
    }

    /// <summary>
    /// Runs after InventoryGui.Show and hands the opened container to ChestLink.
    /// </summary>
    [HarmonyPatch(typeof(InventoryGui), "Show")]
    internal static class ChestOpenedPatch
    {
        private static bool _reported;

        /// <summary>
        /// Harmony fills container from the Show argument of the same name.
        /// </summary>
        private static void Postfix(Container container)
        {
            try { ChestLink.OnChestOpened(container); }
            catch (Exception exception)
            {
                if (!_reported)
                {
                    _reported = true;
                    Plugin.Log.LogError("Could not link the chest that was opened: " + exception);
                }
            }
        }
    }

    /// <summary>
    /// Runs after every Fermenter.Awake and adds that fermenter to FermentIndex.
    /// </summary>
    [HarmonyPatch(typeof(Fermenter), "Awake")]
    internal static class FermenterAwakePatch
    {
        private static bool _reported;

        private static void Postfix(Fermenter __instance)
        {
            try { FermentIndex.Register(__instance); }
            catch (Exception exception)
            {
                if (!_reported)
                {
                    _reported = true;
                    Plugin.Log.LogError("Could not register a fermenter: " + exception);
                }
            }
        }
    }

    // While the HUD blocks input the game sees an open text field and leaves the keys alone.
    [HarmonyPatch(typeof(TextInput), "IsVisible")]
    internal static class TextInputVisiblePatch
    {
        /// <summary>
        /// When the HUD is not blocking, the game's own result passes through untouched.
        /// </summary>
        private static void Postfix(ref bool __result)
        {
            if (Hud.Blocking)
            {
                __result = true;
            }
        }
    }

    [HarmonyPatch(typeof(ZInput), "GetMouseScrollWheel")]
    internal static class ScrollWheelPatch
    {
        /// <summary>
        /// While the HUD blocks, game code that reads the wheel sees no movement.
        /// </summary>
        private static void Postfix(ref float __result)
        {
            if (Hud.Blocking)
            {
                __result = 0f;
            }
        }
    }

    [HarmonyPatch(typeof(CraftingStation), "GetHoverText")]
    internal static class StationHoverTextPatch
    {
        private static bool _reported;

        private static void Postfix(CraftingStation __instance, ref string __result)
        {
            // Checked before the line is built, so turning the setting off costs nothing per
            // hover.
            if (!Plugin.ShowOnHover.Value)
            {
                return;
            }

            try
            {
                string line = Actions.HoverLine(__instance);
                if (line != null)
                {
                    // Appended after the game's own hover text.
                    __result = __result + line;
                }
            }
            catch (Exception exception)
            {
                if (!_reported)
                {
                    _reported = true;
                    Plugin.Log.LogError("Could not build the station label: " + exception);
                }
            }
        }
    }
}
