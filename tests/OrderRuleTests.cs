/*
 * Tests pure rules with no world objects. OrderRules decides an order's verdict, counts units and
 * reserves, cycles modes and admits orders. Planner.Resolve walks a recipe graph kept in
 * dictionaries through the Plan helper to pick what to craft next. Crafter.Summarize buckets each
 * order's status into the counts a station summary shows.
 */
using System.Collections.Generic;
using prinerix.AutoCrafter;
using Xunit;

namespace Tests
{
    // The rules an order is crafted by (OrderRules), the plan of what to craft first (Planner),
    // and a station's summary (Crafter.Summarize).
    public class OrderRuleTests
    {
        [Fact]
        public void EvaluateEachMode()
        {
            // Pause wins over any mode. The second value is the current stock and the third what
            // one craft adds.
            Assert.Equal(OrderVerdict.Paused, OrderRules.Evaluate(new Order { Paused = true, Mode = OrderMode.Endless }, 0, 1));
            // A count order is ready while done is below target (2 of 3) and complete at 3.
            Assert.Equal(OrderVerdict.Ready, OrderRules.Evaluate(new Order { Mode = OrderMode.Count, Target = 3, Done = 2 }, 0, 1));
            Assert.Equal(OrderVerdict.CountComplete, OrderRules.Evaluate(new Order { Mode = OrderMode.Count, Target = 3, Done = 3 }, 0, 1));
            Assert.Equal(OrderVerdict.StockReached, OrderRules.Evaluate(new Order { Mode = OrderMode.Stock, Target = 10 }, 10, 1));
            Assert.Equal(OrderVerdict.Ready, OrderRules.Evaluate(new Order { Mode = OrderMode.Endless }, 500, 1));
        }

        [Fact]
        public void CapStopsAStockCraftThatWouldPassTheTarget()
        {
            // With cap on, a stock of 5 plus the 6 one craft adds would reach 11, past the target
            // of 10, so it stops. At 4, the sum of 10 is allowed.
            Assert.Equal(OrderVerdict.CapReached, OrderRules.Evaluate(new Order { Mode = OrderMode.Stock, Target = 10, Cap = true }, 5, 6));
            Assert.Equal(OrderVerdict.Ready, OrderRules.Evaluate(new Order { Mode = OrderMode.Stock, Target = 10, Cap = true }, 4, 6));
            // With cap off, 9 plus 6 is still ready.
            Assert.Equal(OrderVerdict.Ready, OrderRules.Evaluate(new Order { Mode = OrderMode.Stock, Target = 10, Cap = false }, 9, 6));
        }

        [Fact]
        public void UnitsCountWhatTheFermenterMakes()
        {
            // When fermenting, each craft counts 2 times 6, which is 12. Without fermenting it
            // counts 2, and zeros still count at least 1.
            Assert.Equal(12, OrderRules.UnitsPerCraft(2, 6, true));
            Assert.Equal(2, OrderRules.UnitsPerCraft(2, 6, false));
            Assert.Equal(1, OrderRules.UnitsPerCraft(0, 0, true));
            // Fermenting turns these values into 41 units, while without it only the 4 counts.
            Assert.Equal(41, OrderRules.StockUnits(4, 5, 2, 6, true));
            Assert.Equal(4, OrderRules.StockUnits(4, 5, 2, 6, false));
            // The count stops at int.MaxValue and does not wrap.
            Assert.Equal(int.MaxValue, OrderRules.StockUnits(int.MaxValue, 0, 1, 6, true));
        }

        [Fact]
        public void UnderReserveNamesTheFirstIngredientACraftWouldTakeBelowIt()
        {
            // A craft leaves 4 wood and 3 stone.
            var needs = new[] { new IngredientNeed { Item = "wood", Amount = 2 }, new IngredientNeed { Item = "stone", Amount = 1 } };
            var have = new Dictionary<string, int> { ["wood"] = 6, ["stone"] = 4 };
            Assert.Null(OrderRules.UnderReserve(needs, i => have[i], 0));
            // With a reserve of 3 both remaining amounts stay at or above it. A reserve of 0 never
            // triggers either.
            Assert.Null(OrderRules.UnderReserve(needs, i => have[i], 3));
            // With a reserve of 4, wood's 4 is enough but stone's 3 falls short, so stone is
            // named.
            Assert.Equal("stone", OrderRules.UnderReserve(needs, i => have[i], 4));
        }

        [Fact]
        public void ModesCycleAndAChangeStartsTheCountOver()
        {
            Assert.Equal(OrderMode.Stock, OrderRules.NextMode(OrderMode.Count));
            Assert.Equal(OrderMode.Endless, OrderRules.NextMode(OrderMode.Stock));
            Assert.Equal(OrderMode.Count, OrderRules.NextMode(OrderMode.Endless));
            var order = new Order { Mode = OrderMode.Count, Done = 4 };
            // Setting the same mode keeps Done, and switching to another mode resets it to 0.
            OrderRules.SetMode(order, OrderMode.Count);
            Assert.Equal(4, order.Done);
            OrderRules.SetMode(order, OrderMode.Stock);
            Assert.Equal(0, order.Done);
        }

        [Fact]
        public void AddOrderRefusesAFullStationAnEmptyRecipeAndADuplicate()
        {
            var job = new StationJob();
            // A target of 0 is raised to 1.
            Assert.Equal(1, OrderRules.AddOrder(job, "Club", OrderMode.Endless, 0, true).Target);
            // Recipes are matched without regard to case, so "club" counts as a duplicate of
            // "Club".
            Assert.Null(OrderRules.AddOrder(job, "club", OrderMode.Endless, 10, true));
            Assert.Null(OrderRules.AddOrder(job, "", OrderMode.Endless, 10, true));
            // Fills the station up to MaxOrders so the next add is refused.
            for (int i = job.Orders.Count; i < StationJob.MaxOrders; i++) OrderRules.AddOrder(job, "R" + i, OrderMode.Count, 10, true);
            Assert.Null(OrderRules.AddOrder(job, "Another", OrderMode.Count, 10, true));
        }

        // A plan over recipes named by what they make; have counts what the chests hold.
        private static string Plan(Dictionary<string, IngredientNeed[]> recipes, Dictionary<string, int> have, string recipe, int depth = Planner.MaxDepth) =>
            Planner.Resolve(recipe, r => recipes[r], i => have.TryGetValue(i, out int n) ? n : 0,
                            i => recipes.ContainsKey(i) ? i : null, depth);

        private static IngredientNeed[] Needs(params string[] items)
        {
            // Every ingredient needs one unit.
            var needs = new IngredientNeed[items.Length];
            for (int i = 0; i < items.Length; i++) needs[i] = new IngredientNeed { Item = items[i], Amount = 1 };
            return needs;
        }

        [Fact]
        public void PlannerMakesTheFirstMissingIngredientFirst()
        {
            // The graph: a table needs a plank and a nail, a plank a log, a nail iron and a log a
            // tree.
            var recipes = new Dictionary<string, IngredientNeed[]>
            {
                ["table"] = Needs("plank", "nail"), ["plank"] = Needs("log"), ["nail"] = Needs("iron"), ["log"] = Needs("tree"),
            };
            // Both ingredients are held, so the table itself is next.
            Assert.Equal("table", Plan(recipes, new Dictionary<string, int> { ["plank"] = 1, ["nail"] = 1 }, "table"));
            // The plank is missing and so is its log, but the tree is held, so the log is made
            // first.
            Assert.Equal("log", Plan(recipes, new Dictionary<string, int> { ["tree"] = 1, ["iron"] = 1 }, "table"));
            // The same gap, which is two levels down, yields null when the depth is limited to 1.
            Assert.Null(Plan(recipes, new Dictionary<string, int> { ["tree"] = 1 }, "table", 1));
        }

        [Fact]
        public void PlannerGivesUpOnAGapOrALoop()
        {
            var recipes = new Dictionary<string, IngredientNeed[]> { ["a"] = Needs("b"), ["b"] = Needs("a"), ["c"] = Needs("d") };
            // a and b need each other, and c needs d, which has no recipe and is not held, so both
            // give null.
            Assert.Null(Plan(recipes, new Dictionary<string, int>(), "a"));
            Assert.Null(Plan(recipes, new Dictionary<string, int>(), "c"));
        }

        [Fact]
        public void SummaryCountsEachOrderByItsStatus()
        {
            var job = new StationJob();
            for (int i = 0; i < 6; i++) job.Orders.Add(new Order());
            var state = new StationState();
            CraftStatus[] statuses = { CraftStatus.Idle, CraftStatus.Working, CraftStatus.CapReached, CraftStatus.Disabled, CraftStatus.Paused, CraftStatus.NoRoom };
            statuses.CopyTo(state.Orders, 0);
            // Six statuses give 6 orders, with 1 working, 2 waiting, 1 finished and 2 paused.
            StationSummary summary = Crafter.Summarize(job, state);
            Assert.Equal((6, 1, 2, 1, 2), (summary.Orders, summary.Working, summary.Waiting, summary.Finished, summary.Paused));
            // With no state, all six orders count as waiting.
            Assert.Equal(6, Crafter.Summarize(job, null).Waiting);
        }
    }
}
