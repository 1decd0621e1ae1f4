/*
 * Builds every string a player sees, choosing between a Spanish and an English version of each.
 * Every member goes through T, which checks Spanish, which in turn reads the selected language
 * from Localization.instance. Nothing is cached, so a change of language shows up on the next
 * call. Some members also add counts with a singular or plural form, distances rounded to whole
 * meters, or a list of status counters joined with commas.
 */
using System.Collections.Generic;

namespace prinerix.AutoCrafter
{
    // All the player-facing text, in Spanish or English depending on the game's language.
    internal static class Text
    {
        /// <summary>
        /// Before Localization.instance exists this returns an empty name, which never matches
        /// "Spanish", so all text falls back to English.
        /// </summary>
        internal static string Language =>
            Localization.instance == null ? "" : Localization.instance.GetSelectedLanguage();

        /// <summary>
        /// This is an exact, case-sensitive comparison, made again each time any text is built.
        /// </summary>
        internal static bool Spanish => Language == "Spanish";

        // ----- hover prompt -------------------------------------------------

        internal static string HoverIdle => T("Crafteo automático", "Auto-crafting");

        /// <summary>
        /// Only exactly 1 takes the singular form, so zero reads "0 orders". For example, orders 3
        /// with enabled false gives "Auto-crafting: 3 orders (off)".
        /// </summary>
        internal static string HoverJob(int orders, bool enabled)
        {
            var n = Spanish
                ? (orders == 1 ? "1 orden" : orders + " órdenes")
                : (orders == 1 ? "1 order" : orders + " orders");

            return T("Crafteo automático: " + n, "Auto-crafting: " + n)
                   + (enabled ? "" : T(" (apagado)", " (off)"));
        }

        // ----- HUD ----------------------------------------------------------

        internal static string HudTitle => T("CRAFTEO AUTOMÁTICO", "AUTO-CRAFTER");
        internal static string TabStation => T("MESA", "STATION");
        internal static string TabPanel => T("PANEL", "PANEL");

        // Esc closes the dialog, so it stays an option next to whatever binding is set.
        internal static string FooterHint(string key)
        {
            // The key is inserted exactly as passed; for example, key "K" gives "Esc or K to
            // close".
            return T("Esc o " + key + " para cerrar", "Esc or " + key + " to close");
        }

        internal static string SaveFailed => T("No se pudo guardar en la mesa", "Could not save to the station");

        internal static string NoStation(string key)
        {
            // The word PANEL here matches the TabPanel label, so the two should be changed
            // together.
            return T(
                "No estás mirando ninguna mesa de trabajo. Mira una y pulsa " + key + ", o elige una en el PANEL.",
                "You are not looking at a crafting station. Look at one and press " + key + ", or pick one in the PANEL.");
        }

        /// <summary>
        /// Two spaces separate the name from the level, matching the spacing used by other HUD
        /// lines.
        /// </summary>
        internal static string StationHeader(string name, int level)
        {
            return T($"{name}  (nivel {level})", $"{name}  (level {level})");
        }

        internal static string StationOn => T("Mesa activa: SÍ", "Station on: YES");
        internal static string StationOff => T("Mesa activa: NO", "Station on: NO");

        internal static string ChestsInRange(int chests, float radius, int barrels, bool fermenting)
        {
            // The radius is rounded to a whole number of meters using the current culture; for
            // example, 12.6 becomes "13".
            var r = radius.ToString("0");

            var chestsText = T($"Cofres usados en {r} m: {chests}",
                               $"Chests used within {r} m: {chests}");

            // The barrel count is added only when fermenting is true. Otherwise the barrels
            // argument is ignored.
            return fermenting
                ? chestsText + T($"   -   Barriles: {barrels}", $"   -   Barrels: {barrels}")
                : chestsText;
        }

        // The hud is per player - it says which player is acting as the runner.
        internal static string RunBy(string name)
        {
            // A null or empty name gives the generic "another player" wording instead of leaving a
            // blank after "Run by".
            return string.IsNullOrEmpty(name)
                ? T("   -   Lo ejecuta otro jugador", "   -   Run by another player")
                : T("   -   Lo ejecuta " + name, "   -   Run by " + name);
        }

        internal static string FermentLabel(bool on)
        {
            return on
                ? T("Fermentar: SÍ", "Ferment: YES")
                : T("Fermentar: NO", "Ferment: NO");
        }

        internal static string FermentsInto(int produced, string name)
        {
            // This text is the same in both languages and does not go through T. For example,
            // produced 6 gives "6x " followed by the name.
            return string.Format("{0}x {1}", produced, name);
        }

        internal static string NoOrders =>
            T("Esta mesa no tiene órdenes. Usa «Añadir receta» para que fabrique algo sola.",
              "This station has no orders. Use \"Add recipe\" to make it craft on its own.");
        internal static string AddRecipe => T("+ Añadir receta", "+ Add recipe");
        internal static string ListFull => T("La mesa ya tiene el máximo de órdenes", "The station already has the maximum number of orders");
        internal static string Done => T("Listo", "Done");
        internal static string SearchHint =>
            T("Escribe para buscar. Clic en una receta para añadirla. Solo salen las que ya conoces.",
              "Type to search. Click a recipe to add it. Only recipes you already know are listed.");
        internal static string NoRecipes => T("No hay recetas que puedas añadir.", "There are no recipes you can add.");
        internal static string OrderAdded(string name) => T("Añadida: " + name, "Added: " + name);

        // ----- the linked chest ---------------------------------------------

        internal static string LinkButton(bool linked, bool waiting)
        {
            // The waiting check comes first, so while a link is pending the button offers to
            // cancel whether or not a chest is already linked.
            if (waiting) return T("Cancelar vínculo", "Cancel link");
            return linked ? T("Cofre vinculado", "Chest linked") : T("Vincular cofre", "Link chest");
        }

        internal static string UnlinkButton => T("Quitar", "Unlink");

        internal static string LinkHint(string station, string key)
        {
            // The cancel instructions quote the key and the exact "Cancel link" text from
            // LinkButton, so they must stay in step with it.
            return T("Abre el cofre que quieres vincular a " + station + " (para cancelar: " + key + " y «Cancelar vínculo»)",
                     "Open the chest you want to link to " + station + " (to cancel: " + key + " and \"Cancel link\")");
        }

        internal static string Linked(string station) => T("Cofre vinculado a " + station, "Chest linked to " + station);
        internal static string Unlinked(string station) => T("Cofre desvinculado de " + station, "Chest unlinked from " + station);
        internal static string LinkCancelled => T("Vinculación cancelada", "Link cancelled");
        internal static string LinkNotStorage => T("Ese no es un cofre de almacenaje; abre otro", "That is not a storage chest; open another one");

        internal static string LinkInfo(bool available, float meters)
        {
            return available
                ? T($"Cofre vinculado: a {meters:0} m", $"Linked chest: {meters:0} m away")
                : T("Cofre vinculado: no disponible", "Linked chest: not available");
        }

        /// <summary>
        /// This is the shorter form of LinkInfo, with the same whole-meter rounding.
        /// </summary>
        internal static string LinkShort(bool available, float meters)
        {
            return available
                ? T($"cofre a {meters:0} m", $"chest {meters:0} m away")
                : T("cofre no disponible", "chest not available");
        }

        internal static string ModeName(OrderMode mode)
        {
            // Endless, and any value not listed, falls to the default "No limit".
            switch (mode)
            {
                case OrderMode.Count: return T("Cantidad", "Amount");
                case OrderMode.Stock: return T("Máximo", "Up to max");
                default: return T("Sin límite", "No limit");
            }
        }

        internal static string Pause => T("Pausar", "Pause");
        internal static string Resume => T("Reanudar", "Resume");
        internal static string CountEndLabel(bool on) => on ? T("Fermentado: SÍ", "Fermented: YES") : T("Fermentado: NO", "Fermented: NO");
        internal static string CapLabel(bool on) => on ? T("Sin pasarse: SÍ", "No overshoot: YES") : T("Sin pasarse: NO", "No overshoot: NO");
        internal static string CraftMissingLabel(bool on) => on ? T("Fabricar falta: SÍ", "Make missing: YES") : T("Fabricar falta: NO", "Make missing: NO");

        // ----- stock reserve (per order) ------------------------------------

        internal static string ReserveLabel => T("Dejar en cofres", "Keep in chests");

        // >= so it reads as "at least N are kept".
        internal static string ReserveValue(int reserve)
        {
            // A reserve of zero or below shows OFF; for example, 5 shows ">= 5".
            return reserve > 0 ? (">= " + reserve) : T("NO", "OFF");
        }

        internal static string OrderLine(Order order, CraftStatus status, int stock, string detail, bool making)
        {
            // Count mode shows the order's own Done against Target. Stock mode shows the reported
            // stock against Target. Endless has no progress, so only the status text is returned.
            // For example, Count with Done 2, Target 5 and Working gives "2/5  -  Crafting".
            string progress = null;
            if (order.Mode == OrderMode.Count) progress = $"{order.Done}/{order.Target}";
            else if (order.Mode == OrderMode.Stock) progress = $"{stock}/{order.Target}";

            var state = StatusText(status, detail, making);
            return progress == null ? state : progress + "  -  " + state;
        }

        internal static string StatusText(CraftStatus status, string detail, bool making)
        {
            switch (status)
            {
                case CraftStatus.Working:
                    // The ingredient wording needs both making and a non-null detail. If either is
                    // missing, the generic "Crafting" is shown.
                    return making && detail != null
                        ? T("Fabricando ingrediente: ", "Making ingredient: ") + detail
                        : T("Fabricando", "Crafting");
                case CraftStatus.Paused: return T("Pausada", "Paused");
                case CraftStatus.CountComplete: return T("Completada", "Done");
                case CraftStatus.StockReached: return T("Objetivo alcanzado, en pausa", "Goal reached, paused");
                case CraftStatus.CapReached:
                    // When present, detail is appended verbatim after the explanation.
                    return detail == null
                        ? T("Máximo alcanzado", "Maximum reached")
                        : T("Máximo alcanzado: otro crafteo sumaría " + detail,
                            "Maximum reached: one more craft adds " + detail);
                case CraftStatus.MissingRecipe: return T("Esta mesa ya no la fabrica", "This station no longer makes it");
                case CraftStatus.UnknownRecipe: return T("No conoces la receta", "Recipe not known");
                case CraftStatus.NeedLevel: return T("La mesa necesita más nivel", "Station level too low");
                case CraftStatus.NotUsable: return T("La mesa necesita techo o fuego", "The station needs a roof or a fire");
                case CraftStatus.NoIngredients:
                    // A null detail gives the generic message. Otherwise detail is added after
                    // "Missing: ".
                    return detail == null
                        ? T("Faltan ingredientes", "Missing ingredients")
                        : T("Faltan: ", "Missing: ") + detail;
                case CraftStatus.NoRoom: return T("Sin hueco en los cofres", "No room in the chests");
                // This wording matches the generic RunBy text when no name is known.
                case CraftStatus.NotOwner: return T("Lo gestiona otro jugador", "Run by another player");
                case CraftStatus.Disabled: return T("Mesa apagada", "Station off");
                case CraftStatus.ChestUnavailable:
                    // This is the longest status line, naming each case that
                    // CraftStatus.ChestUnavailable covers.
                    return T("El cofre vinculado no está disponible (no cargado, abierto por otro o sin permiso)",
                             "The linked chest is not available (not loaded, open by someone else, no access)");
                case CraftStatus.ReserveReached:
                    // This works like NoIngredients: detail follows the label only when it is not
                    // null.
                    return detail == null
                        ? T("Reserva alcanzada", "Reserve reached")
                        : T("Reserva alcanzada: ", "Reserve reached: ") + detail;
                // Idle, and any value not listed, shows as waiting.
                default: return T("En espera", "Waiting");
            }
        }

        // ----- panel --------------------------------------------------------

        internal static string PanelEmpty => T("No hay mesas de trabajo cargadas cerca.", "There are no crafting stations loaded nearby.");
        internal static string EnableAll => T("Activar todas", "Turn all on");
        internal static string DisableAll => T("Apagar todas", "Turn all off");
        internal static string Edit => T("Editar", "Edit");
        internal static string PanelOn => T("Activa", "On");
        internal static string PanelOff => T("Apagada", "Off");
        internal static string NoJob => T("Sin órdenes", "No orders");

        /// <summary>
        /// The distance is rounded to whole meters, with word order adjusted for each language.
        /// </summary>
        internal static string Distance(float meters) => T($"a {meters:0} m", $"{meters:0} m away");

        internal static string Summary(StationSummary summary)
        {
            // The capacity of 5 fits the order count plus the four optional counters.
            var parts = new List<string>(5);

            // This uses the same singular rule as HoverJob. The order count always comes first,
            // even when it is zero.
            var orders = Spanish
                ? (summary.Orders == 1 ? "1 orden" : summary.Orders + " órdenes")
                : (summary.Orders == 1 ? "1 order" : summary.Orders + " orders");
            parts.Add(orders);

            // Zero counters are left out. For example, Orders 2, Working 1 and Paused 1 give "2
            // orders, 1 crafting, 1 paused".
            Add(parts, summary.Working, "fabricando", "crafting");
            Add(parts, summary.Waiting, "esperando", "waiting");
            Add(parts, summary.Finished, "terminadas", "finished");
            Add(parts, summary.Paused, "en pausa", "paused");

            return string.Join(", ", parts);
        }

        static void Add(List<string> parts, int count, string spanish, string english)
        {
            // Only a count above zero is added, and the word is chosen by the current language.
            if (count > 0) parts.Add(count + " " + (Spanish ? spanish : english));
        }

        static string T(string spanish, string english)
        {
            // Both versions are built by the caller before this picks one according to Spanish at
            // the moment of the call.
            return Spanish ? spanish : english;
        }
    }
}
