/*
 * BepInEx entry point. Awake binds the toggle key, stands down if GameAccess is not ready or a
 * core patch fails, and otherwise seeds the registry from the scene. Update then resets any
 * unbalanced scope, handles the toggle key, and prunes destroyed containers from the registry
 * every 30 seconds of unscaled time. OnDestroy removes every patch this Harmony instance applied.
 */
using System;
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace prinerix.CraftFromChestOptimized
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    [BepInIncompatibility(OriginalGuid)]
    public class Plugin : BaseUnityPlugin
    {
        public const string PluginGuid = "com.prinerix.craftfromchestoptimized";
        public const string PluginName = "CraftFromChestOptimized";
        public const string PluginVersion = "1.0.0";

        /// <summary>
        /// Through BepInIncompatibility, BepInEx does not load this plugin while a plugin with this
        /// GUID is installed.
        /// </summary>
        private const string OriginalGuid = "com.sampleauthor.valheim.craftfromchests";

        /// <summary>
        /// Find already removes the destroyed entries it walks past. This sweep also clears them
        /// while nothing is querying.
        /// </summary>
        private const float PruneInterval = 30f;

        private static readonly Type[] CorePatches =
        {
            typeof(ContainerAwakePatch),
            typeof(HaveRequirementItemsPatch),
            typeof(HaveRequirementsPiecePatch),
            typeof(HaveRequirementsRecipePatch),
            typeof(ConsumeResourcesPatch),
            typeof(GetFirstRequiredItemPatch),
            typeof(DoCraftingPatch),
            typeof(SetupRequirementPatch),
            typeof(CountItemsPatch),
            typeof(HaveItemPatch),
            typeof(RemoveItemPatch),
        };

        private static readonly Type[] OptionalPatches =
        {
            typeof(RequirementLabelPatch),
        };

        internal static ManualLogSource Log;

        private ConfigEntry<KeyboardShortcut> _toggleKey;
        private Harmony _harmony;
        private float _nextPrune;

        /// <summary>
        /// The order matters. Ready is checked before Harmony is created, so nothing is patched
        /// when the game methods are missing. Seeding runs after patching: containers that woke
        /// earlier are caught by the scene walk, and later ones by ContainerAwakePatch. Register
        /// ignores a repeated instance ID, so a container reached both ways is listed once.
        /// </summary>
        private void Awake()
        {
            Log = Logger;
            _toggleKey = Config.Bind("General", "ToggleKey", new KeyboardShortcut(KeyCode.F6),
                "Key that turns crafting from nearby chests on/off while playing.");

            if (!GameAccess.Ready)
            {
                Logger.LogError("Valheim internals changed (Container.CheckAccess/Save not found); mod disabled.");
                Disable();
                return;
            }

            _harmony = new Harmony(PluginGuid);
            if (!ApplyPatches())
            {
                Disable();
                return;
            }

            ChestRegistry.SeedFromScene();
            Logger.LogInfo($"{PluginName} {PluginVersion} loaded ({_toggleKey.Value} toggles it)");
        }

        /// <summary>
        /// The core patches are the ones <see cref="ChestScope"/> cannot work
        /// without: losing any of them would mean counting or consuming against
        /// the bag only, so the mod stands down rather than run half-wired.
        /// A failure in an optional patch merely drops that feature.
        /// </summary>
        private bool ApplyPatches()
        {
            foreach (Type patch in CorePatches)
            {
                // PatchAll with a type applies only the Harmony attributes on that one class.
                try { _harmony.PatchAll(patch); }
                catch (Exception ex)
                {
                    Logger.LogError($"Required patch {patch.Name} failed, mod disabled: {ex.Message}");
                    // Removes the core patches already applied under this Harmony ID, so none
                    // remain active once the mod disables itself.
                    _harmony.UnpatchSelf();
                    return false;
                }
            }

            foreach (Type patch in OptionalPatches)
            {
                try { _harmony.PatchAll(patch); }
                catch (Exception ex)
                {
                    Logger.LogWarning($"Optional patch {patch.Name} failed: {ex.Message}");
                }
            }
            return true;
        }

        private void Disable()
        {
            ChestScope.SetEnabled(false);
            // SetEnabled(false) makes every Enter return false. Clearing enabled stops Unity
            // calling Update, so the toggle key and pruning stop too.
            enabled = false;
        }

        /// <summary>
        /// _harmony is null when Awake stopped before creating it.
        /// </summary>
        private void OnDestroy() => _harmony?.UnpatchSelf();

        private void Update()
        {
            ChestScope.EndFrameCheck();

            if (_toggleKey.Value.IsDown() && CanToggle()) Toggle();

            if (Time.unscaledTime >= _nextPrune)
            {
                // _nextPrune starts at 0, so the first Update prunes at once; after that, every 30
                // seconds.
                _nextPrune = Time.unscaledTime + PruneInterval;
                ChestRegistry.Prune();
            }
        }

        private static bool CanToggle()
        {
            if (Player.m_localPlayer == null) return false;                  // global key ignored pre-login
            if (Chat.instance != null && Chat.instance.HasFocus()) return false;
            if (Console.IsVisible() || TextInput.IsVisible()) return false;  // typing in a console/text field
            return true;
        }

        private void Toggle()
        {
            // SetEnabled also clears the cached chest list and counts, so the next query searches
            // again.
            bool on = !ChestScope.Enabled;
            ChestScope.SetEnabled(on);
            Logger.LogInfo("Craft from chests: " + (on ? "ON" : "OFF"));
            Player.m_localPlayer.Message(MessageHud.MessageType.TopLeft, StatusText(on));

            // The live panel keeps whatever it last showed until it is refreshed.
            if (InventoryGui.IsVisible()) GameAccess.RefreshCraftingPanel(InventoryGui.instance);
        }

        // Spanish when the game's selected language is Spanish, English otherwise.
        private static string StatusText(bool on)
        {
            bool spanish = Localization.instance != null &&
                           Localization.instance.GetSelectedLanguage() == "Spanish";
            return spanish
                ? (on ? "Craftear desde cofres: ACTIVADO" : "Craftear desde cofres: DESACTIVADO")
                : (on ? "Craft from chests: ON" : "Craft from chests: OFF");
        }
    }
}
