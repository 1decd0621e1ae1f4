/*
 * Checks AutoCrafter's player-facing strings from Text, in English and in Spanish. The language is
 * global, so the Spanish part switches back to English in a finally block for the tests that
 * follow.
 */
using prinerix.AutoCrafter;
using Xunit;

namespace Tests
{
    // AutoCrafter's player-facing text (Text), in English and Spanish.
    public class TextRuleTests
    {
        [Fact]
        public void OrderLineShowsProgressByMode()
        {
            // A count order shows done over its default target of 10. A stock order shows the 7
            // passed as stock, and an endless order shows only its status.
            Assert.Equal("3/10  -  Crafting", Text.OrderLine(new Order { Mode = OrderMode.Count, Done = 3 }, CraftStatus.Working, 7, null, false));
            Assert.Equal("7/10  -  Goal reached, paused", Text.OrderLine(new Order { Mode = OrderMode.Stock }, CraftStatus.StockReached, 7, null, false));
            Assert.Equal("Waiting", Text.OrderLine(new Order { Mode = OrderMode.Endless }, CraftStatus.Idle, 7, null, false));
        }

        [Fact]
        public void StatusTextAddsItsDetail()
        {
            // With the flag set, Working shows its detail as an ingredient being made, and without
            // it the detail is dropped.
            Assert.Equal("Making ingredient: Plank", Text.StatusText(CraftStatus.Working, "Plank", true));
            Assert.Equal("Crafting", Text.StatusText(CraftStatus.Working, "Plank", false));
            Assert.Equal("Missing ingredients", Text.StatusText(CraftStatus.NoIngredients, null, false));
            Assert.Equal("Missing: 2x Wood", Text.StatusText(CraftStatus.NoIngredients, "2x Wood", false));
            Assert.Equal("Maximum reached: one more craft adds 6", Text.StatusText(CraftStatus.CapReached, "6", false));
            Assert.Equal("Reserve reached: Wood (3)", Text.StatusText(CraftStatus.ReserveReached, "Wood (3)", false));
            // A status with no text of its own falls back to "Waiting".
            Assert.Equal("Waiting", Text.StatusText((CraftStatus)99, null, false));
        }

        [Fact]
        public void CountsTakeSingularOrPluralInEitherLanguage()
        {
            // The summary leaves out zero counts, and each count takes the singular only for 1.
            Assert.Equal("1 order", Text.Summary(new StationSummary { Orders = 1 }));
            Assert.Equal("3 orders, 1 crafting, 2 paused", Text.Summary(new StationSummary { Orders = 3, Working = 1, Paused = 2 }));
            // A job that is off gets "(off)" after its order count.
            Assert.Equal("Auto-crafting: 2 orders (off)", Text.HoverJob(2, false));
            Localization.instance.SetLanguage("Spanish");
            try
            {
                // Spanish has its own plurals, and an enabled job gets no suffix.
                Assert.Equal("2 órdenes, 1 esperando, 1 terminadas", Text.Summary(new StationSummary { Orders = 2, Waiting = 1, Finished = 1 }));
                Assert.Equal("Crafteo automático: 1 orden", Text.HoverJob(1, true));
            }
            finally { Localization.instance.SetLanguage("English"); }
        }
    }
}
