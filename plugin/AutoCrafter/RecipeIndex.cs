/*
 * Groups the game's craftable recipes into display rows by crafting station name and caches them.
 * Every lookup first calls Refresh, which rebuilds the whole index only when the recipe count or
 * the language differs from the last build, and Generation counts those rebuilds. Rows are sorted
 * by display name. Lookups match the prefab name without case, or the shared name exactly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace prinerix.AutoCrafter
{
    // One menu row: an enabled recipe made at a crafting station, with its icon and what one
    // craft needs.
    internal sealed class RecipeRow
    {
        internal Recipe Recipe;
        /// <summary>
        /// Name of the item's object. Find compares it without case, and Build uses it to skip a
        /// second recipe for the same item at one station.
        /// </summary>
        internal string Prefab;
        /// <summary>
        /// The item's shared name before localization, which FindByShared compares exactly.
        /// </summary>
        internal string Shared;
        /// <summary>
        /// Localized name, falling back to Prefab when localization gives nothing.
        /// </summary>
        internal string Display;
        /// <summary>
        /// Lower-case display name and prefab joined by a space, e.g. display 'Foo' and prefab
        /// 'Bar' give 'foo bar'.
        /// </summary>
        internal string Search;
        internal Sprite Icon;
        internal string Ingredients;
        internal IngredientNeed[] Needs;
        /// <summary>
        /// Items one craft makes, always above 0 because Build skips recipes with no amount.
        /// </summary>
        internal int Yield;
    }

    // The recipes of each crafting station, rebuilt when the recipe list or the language changes.
    internal static class RecipeIndex
    {
        /// <summary>
        /// Returned instead of null for a null or unknown station name.
        /// </summary>
        private static readonly List<RecipeRow> NoRows = new List<RecipeRow>();
        private static readonly Dictionary<string, List<RecipeRow>> ByStation = new Dictionary<string, List<RecipeRow>>(StringComparer.Ordinal);
        /// <summary>
        /// -1 never equals a real count, so the first Refresh always builds.
        /// </summary>
        private static int _recipeCount = -1;
        private static string _language;

        internal static int Generation { get; private set; }

        internal static IReadOnlyList<RecipeRow> ForStation(string stationName)
        {
            Refresh();
            if (stationName == null || !ByStation.TryGetValue(stationName, out List<RecipeRow> rows))
            {
                return NoRows;
            }
            return rows;
        }

        internal static RecipeRow Find(string stationName, string prefab)
        {
            foreach (RecipeRow row in ForStation(stationName))
            {
                if (string.Equals(row.Prefab, prefab, StringComparison.OrdinalIgnoreCase))
                {
                    return row;
                }
            }
            return null;
        }

        internal static RecipeRow FindByShared(string stationName, string sharedName)
        {
            foreach (RecipeRow row in ForStation(stationName))
            {
                if (row.Shared == sharedName)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// While the database or localization is not loaded, the last built rows stay in use, and
        /// they are empty before the first build.
        /// </summary>
        private static void Refresh()
        {
            ObjectDB db = ObjectDB.instance;
            if (db == null || db.m_recipes == null || db.m_recipes.Count == 0 || Localization.instance == null)
            {
                return;
            }

            if (_recipeCount != db.m_recipes.Count || _language != Text.Language)
            {
                Build(db);
            }
        }

        private static void Build(ObjectDB db)
        {
            ByStation.Clear();
            foreach (Recipe recipe in db.m_recipes)
            {
                // Skips recipes that are disabled, have no item or station, only upgrade, need
                // just one of their ingredients, or make nothing.
                if (recipe == null || !recipe.m_enabled || recipe.m_item == null || recipe.m_craftingStation == null || recipe.m_noCraftOnlyUpgrade || recipe.m_requireOnlyOneIngredient || recipe.m_amount <= 0)
                {
                    continue;
                }

                ItemDrop.ItemData.SharedData shared = recipe.m_item.m_itemData?.m_shared;
                if (shared == null || string.IsNullOrEmpty(shared.m_name))
                {
                    continue;
                }

                string stationName = recipe.m_craftingStation.m_name;
                if (!ByStation.TryGetValue(stationName, out List<RecipeRow> rows))
                {
                    rows = new List<RecipeRow>(32);
                    ByStation[stationName] = rows;
                }

                string prefab = recipe.m_item.name;
                // The first recipe met for an item at a station wins, and later ones are skipped.
                if (rows.Exists(existing => existing.Prefab == prefab))
                {
                    continue;
                }

                string display = Localization.instance.Localize(shared.m_name);
                if (string.IsNullOrEmpty(display))
                {
                    display = prefab;
                }

                IngredientNeed[] needs = BuildNeeds(recipe);
                rows.Add(new RecipeRow
                {
                    Recipe = recipe,
                    Prefab = prefab,
                    Shared = shared.m_name,
                    Display = display,
                    Search = (display + " " + prefab).ToLowerInvariant(),
                    Icon = shared.m_icons != null && shared.m_icons.Length != 0 ? shared.m_icons[0] : null,
                    Needs = needs,
                    Ingredients = DescribeIngredients(needs),
                    Yield = recipe.m_amount
                });
            }

            foreach (List<RecipeRow> rows in ByStation.Values)
            {
                // Sorting happens after all rows are added, by display name, using the current
                // culture and ignoring case.
                rows.Sort((a, b) => string.Compare(a.Display, b.Display, StringComparison.CurrentCultureIgnoreCase));
            }

            // Stores the count of all recipes, skipped ones included, which matches what Refresh
            // compares.
            _recipeCount = db.m_recipes.Count;
            _language = Text.Language;
            Generation++;
        }

        // The ingredients of one craft, merged by item.
        private static IngredientNeed[] BuildNeeds(Recipe recipe)
        {
            var needs = new List<IngredientNeed>(4);
            if (recipe.m_resources != null)
            {
                foreach (Piece.Requirement requirement in recipe.m_resources)
                {
                    string name = requirement.m_resItem?.m_itemData?.m_shared?.m_name;
                    int amount = requirement.GetAmount(1);
                    // Requirements without an item name or with no amount are left out.
                    if (string.IsNullOrEmpty(name) || amount <= 0)
                    {
                        continue;
                    }

                    // Two requirements for the same item, of 2 and 3, merge into one need of 5.
                    int index = needs.FindIndex(existing => existing.Item == name);
                    if (index >= 0)
                    {
                        needs[index] = new IngredientNeed { Item = name, Amount = needs[index].Amount + amount };
                    }
                    else
                    {
                        needs.Add(new IngredientNeed { Item = name, Amount = amount });
                    }
                }
            }
            return needs.ToArray();
        }

        private static string DescribeIngredients(IngredientNeed[] needs)
        {
            var parts = new List<string>(needs.Length);
            foreach (IngredientNeed need in needs)
            {
                // Each need reads as the amount, 'x ' and the localized name, e.g. '3x A, 1x B'.
                parts.Add(need.Amount.ToString() + "x " + Localization.instance.Localize(need.Item));
            }
            return string.Join(", ", parts);
        }
    }
}
