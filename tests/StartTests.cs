/*
 * Starts the example host with a one-line session and checks that both plugins log their load
 * lines and that nothing printed contains "failed".
 */
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void BothPluginsLoadWithEveryPatchApplied()
        {
            string output = Host.Run("player Ann\n");
            Assert.Contains("[Info   :CraftFromChestOptimized] CraftFromChestOptimized 1.0.0 loaded (F6 toggles it)", output);
            Assert.Contains("[Info   :AutoCrafter] AutoCrafter 0.2.0 loaded (H opens the HUD, chests within 50 m)", output);
            Assert.DoesNotContain("failed", output);
        }
    }
}
