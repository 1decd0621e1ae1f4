/*
 * Plays scripted sessions through the example host process with Host. Each session starts from
 * Host.World, a workbench with a Club recipe of 6 wood. The tests check the text each "show"
 * prints, or the whole output.
 */
using Xunit;

namespace Tests
{
    // CraftFromChestOptimized's jobs, each a session played by the example host.
    public class CraftFromChestJobTests
    {
        [Fact]
        public void CraftTakesTheBagFirstThenTheNearestChest()
        {
            // The club needs 6 wood: 2 come from the bag, 3 empty the near chest and 1 comes from
            // the far chest, leaving 19 there.
            string[] shows = Host.Shows(Host.World + "give Wood 2\nchest far 0 10 Wood:20\nchest near 0 3 Wood:3\ncraft Club\nshow\n");
            Assert.Contains("bag Ann: Club x1\n", shows[0]);
            Assert.Contains("chest near: empty\n", shows[0]);
            Assert.Contains("chest far: Wood x19\n", shows[0]);
        }

        [Fact]
        public void RequirementLabelsShowWhatTheChestsHold()
        {
            string[] shows = Host.Shows(Host.World + "chest c1 0 2 Wood:20\ncraft Club\nshow\n");
            // After crafting a club, the label shows the 6 needed followed by the 14 still in the
            // chest of 20.
            Assert.Contains("requirements: 6 (14)\n", shows[0]);
        }

        [Fact]
        public void BuildTakesWhatTheBagLacksFromTheChests()
        {
            // The wall needs 5 stone and 2 wood. The bag's wood covers the 2, leaving 1, so the
            // chest gives only stone (10 down to 5) and keeps its 4 wood.
            string[] shows = Host.Shows(Host.World + "item Stone $item_stone 50\npiece StoneWall Stone:5 Wood:2\ngive Wood 3\n"
                                        + "chest c1 0 2 Wood:4 Stone:10\nbuild StoneWall\nshow\n");
            Assert.Contains("bag Ann: Wood x1\n", shows[0]);
            Assert.Contains("chest c1: Wood x4, Stone x5\n", shows[0]);
        }

        [Fact]
        public void OnlyChestsThePlayerMayUseCount()
        {
            // Only "usable" counts. The far, private, colliderless, destroyed and warded chests
            // add nothing, so the chests show 2 and the craft fails for missing requirements.
            string output = Host.Run(Host.World + "chest usable 0 2 Wood:2\nchest far 0 30 Wood:50\nchest private 0 3 Wood:50 private\n"
                                     + "chest nocollider 0 4 Wood:50 nocollider\nchest gone 0 5 Wood:50\ndestroy gone\n"
                                     + "chest warded 10 0 Wood:50\nward 10 0 3\ncraft Club\nshow\n");
            Assert.Contains("[Message Center] Missing requirements", output);
            Assert.Contains("requirements: 6 (2)\n", output);
            Assert.Contains("chest usable: Wood x2\n", output);
        }

        [Fact]
        public void F6TogglesCraftingFromChestsInTheGamesLanguage()
        {
            string output = Host.Run(Host.World + "chest c1 0 2 Wood:20\ncraft Club\nkey F6\nshow\nlanguage Spanish\nkey F6\nshow\n"
                                     + "close\nlook wb\nkey H\nkey F6\n");
            // Split by hand rather than through Host.Shows, so element 0 holds what came before
            // the first show, including the first F6 message.
            string[] shows = output.Split("--- show ---\n");
            Assert.Contains("[Message TopLeft] Craft from chests: OFF\n", shows[0]);
            Assert.Contains("requirements: 6\n", shows[1]);
            Assert.Contains("[Message TopLeft] Craftear desde cofres: ACTIVADO\n", shows[1]);
            // Back on, the craft draws from the chest, and the second show lists 14 left of the
            // 20.
            Assert.Contains("requirements: 6 (14)\n", shows[2]);
            // With the HUD open the game reads a text field as visible, so F6 is ignored.
            Assert.DoesNotContain("Craftear desde cofres: DESACTIVADO", output);
        }
    }
}
