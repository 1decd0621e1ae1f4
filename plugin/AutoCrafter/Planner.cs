using System;
using System.Collections.Generic;

namespace prinerix.AutoCrafter
{
    // Finds what to craft for an order: the order's own recipe when nothing is missing,
    // otherwise the first craft that makes a missing ingredient, up to a few steps down.
    // null when a missing ingredient has no recipe, the chain loops or it goes too deep.
    internal static class Planner
    {
        /// <summary>
        /// How many steps below the order's recipe the search may go.
        /// </summary>
        internal const int MaxDepth = 3;

        internal static string Resolve(string recipe, Func<string, IReadOnlyList<IngredientNeed>> needsOf, Func<string, int> have, Func<string, string> recipeFor, int maxDepth)
        {
            // The order's recipe starts in the set, so a chain that leads back to it counts as a
            // loop.
            var visiting = new HashSet<string>(StringComparer.Ordinal) { recipe };
            return Walk(recipe, needsOf, have, recipeFor, maxDepth, visiting);
        }

        private static string Walk(string recipe, Func<string, IReadOnlyList<IngredientNeed>> needsOf, Func<string, int> have, Func<string, string> recipeFor, int depth, HashSet<string> visiting)
        {
            IReadOnlyList<IngredientNeed> needs = needsOf(recipe);
            if (!AnyMissing(needs, have))
            {
                return recipe;
            }

            if (depth <= 0)
            {
                return null;
            }

            string first = null;
            foreach (IngredientNeed need in needs)
            {
                // Ingredients already present are skipped; only missing ones are followed down.
                if (have(need.Item) >= need.Amount)
                {
                    continue;
                }

                string ingredientRecipe = recipeFor(need.Item);
                if (ingredientRecipe == null || !visiting.Add(ingredientRecipe))
                {
                    // Every missing ingredient must be makeable, so one gap or loop makes the
                    // whole plan null.
                    return null;
                }

                string step = Walk(ingredientRecipe, needsOf, have, recipeFor, depth - 1, visiting);
                // Removed again after the branch so two sibling branches may share a recipe; only
                // a chain that repeats one is a loop.
                visiting.Remove(ingredientRecipe);
                if (step == null)
                {
                    return null;
                }

                // Every branch is checked, but the first missing ingredient's craft is the one
                // that runs.
                if (first == null)
                {
                    first = step;
                }
            }
            return first;
        }

        private static bool AnyMissing(IReadOnlyList<IngredientNeed> needs, Func<string, int> have)
        {
            foreach (IngredientNeed need in needs)
            {
                if (have(need.Item) < need.Amount)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
