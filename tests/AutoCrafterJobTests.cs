/*
 * Each test writes a session of host commands that build the world, look at stations, press keys,
 * click HUD buttons by their labels and wait seconds of game time, then checks the text the host
 * prints. Host.Shows gives one string per show command, holding the HUD lines and the chest and
 * barrel contents printed at that point. Two tests call Host.Run and split its output at the show
 * markers themselves. AddClub and WorldWithTools only build session text, which the tests append
 * to Host.World. Several counts below rest on one Club taking 6 Wood, which
 * ProductsGoToAChestAlreadyHoldingThem shows as 20 less 14.
 */
using System.Text;
using Xunit;

namespace Tests
{
    // AutoCrafter's jobs, each a session played by the example host.
    public class AutoCrafterJobTests
    {
        // Opens the HUD on the workbench and adds a Club order (No limit).
        private const string AddClub = "learn Club\nlook wb\nkey H\nclick + Add recipe\nclick Club\nclick Done\n";

        // The world with known recipes Tool1 to Tool{count}, one wood each, made at the workbench.
        private static StringBuilder WorldWithTools(int count)
        {
            var session = new StringBuilder(Host.World);
            // Each tool gets its own item, display name, one-wood workbench recipe and learn line,
            // so the picker lists each one by name.
            for (int i = 1; i <= count; i++)
                session.Append($"item Tool{i} $item_tool{i} 1\nname $item_tool{i} Tool{i}\nrecipe Tool{i} $piece_workbench 1 Wood:1\nlearn Tool{i}\n");
            return session;
        }

        [Fact]
        public void HoverLineTellsTheKeyAndTheOrders()
        {
            // The pot gets no [H] hint. The workbench shows the key alone, then the key with its
            // order count, then "(off)" once the station is switched off. Turning
            // ShowOrdersOnHover off removes the hint.
            string[] shows = Host.Shows(Host.World + "station pot $piece_pot 0 5\nlook pot\nshow\nlook wb\nshow\n" + AddClub
                                        + "show\nclick Station on: YES\nshow\nconfig Hud ShowOrdersOnHover false\nshow\n");
            Assert.DoesNotContain("[H]", shows[0]);
            Assert.Contains("hover: [H] Auto-crafting\n", shows[1]);
            Assert.Contains("hover: [H] Auto-crafting: 1 order\n", shows[2]);
            Assert.Contains("hover: [H] Auto-crafting: 1 order (off)\n", shows[3]);
            Assert.DoesNotContain("[H]", shows[4]);
        }

        [Fact]
        public void HudOpensAndClosesAsTheKeysAndWindowsSay()
        {
            // With nothing in view, H opens the panel (its Turn all on button) and a second H
            // closes it. Looking at the workbench, H opens that station's HUD, and Escape, the X
            // button and opening a chest each close it. H pressed while the chest is open leaves
            // the HUD closed until the chest is closed.
            string[] shows = Host.Shows(Host.World + "chest c1 0 2\nkey H\nshow\nkey H\nshow\nlook wb\nkey H\nshow\nkey Escape\nshow\n"
                                        + "key H\nclick X\nshow\nkey H\nopen c1\nshow\nkey H\nshow\nclose\nkey H\nshow\n");
            Assert.Contains("hud Button: Turn all on\n", shows[0]);
            Assert.DoesNotContain("hud ", shows[1]);
            Assert.Contains("hud Label: Workbench (level 1)\n", shows[2]);
            Assert.DoesNotContain("hud ", shows[3]);
            Assert.DoesNotContain("hud ", shows[4]);
            Assert.DoesNotContain("hud ", shows[5]);
            Assert.DoesNotContain("hud ", shows[6]);
            Assert.Contains("hud Label: Workbench (level 1)\n", shows[7]);
        }

        [Fact]
        public void PickerAddsAKnownRecipeMatchingTheSearch()
        {
            // Typing "clu" narrows the picker to Club and hides Bat. The added order starts with
            // the station on and No limit.
            string[] shows = Host.Shows(Host.World + "item Bat $item_bat 1\nname $item_bat Bat\nrecipe Bat $piece_workbench 1 Wood:2\n"
                                        + "learn Club\nlearn Bat\nlook wb\nkey H\nclick + Add recipe\ntype clu\nshow\nclick Club\nclick Done\nshow\n");
            Assert.Contains("hud Label: Club\n", shows[0]);
            Assert.DoesNotContain("hud Label: Bat\n", shows[0]);
            Assert.Contains("hud Button: Station on: YES\n", shows[1]);
            Assert.Contains("hud Button: No limit\n", shows[1]);
        }

        [Fact]
        public void AStationTakesNoMoreThanEightOrders()
        {
            // Fifteen recipes, so the picker still holds seven when Done is clicked.
            StringBuilder session = WorldWithTools(15);
            session.Append("look wb\nkey H\nclick + Add recipe\n");
            // These eight clicks fill every slot, so the reopened picker shows the limit message
            // instead of listing Tool9.
            for (int i = 1; i <= 8; i++) session.Append($"click Tool{i}\n");
            session.Append("click Done\nclick + Add recipe\nshow\n");
            string[] shows = Host.Shows(session.ToString());
            Assert.Contains("hud Label: The station already has the maximum number of orders\n", shows[0]);
            Assert.DoesNotContain("hud Label: Tool9\n", shows[0]);
        }

        [Fact]
        public void OrderEditsAreSavedOnTheStation()
        {
            // Club is the sixth order, reached by turning the wheel over the list; the three orders
            // above it show only their Keep in chests buttons.
            StringBuilder session = WorldWithTools(5);
            // No limit turns into an amount of 10, and +10 then +1 make the 21 that Bob reads. On
            // his view, -10, -10 and -1 go 21, 11, 1, then 0, which is held at 1, as shows[1]
            // asserts. After the fifth X is clicked, Club is no longer listed.
            session.Append("learn Club\nlook wb\nkey H\nclick + Add recipe\nclick Tool1\nclick Tool2\nclick Tool3\nclick Tool4\nclick Tool5\n"
                           + "click Club\nclick Done\nwheel Tool1 20\nclick No limit 4\nclick +10 4\nclick +1 4\nclick -10 5\nclick +10 5\n"
                           + "click Make missing: YES 4\nclick Pause 4\nclick Ferment: NO\nclick X\nplayer Bob 0 0\nlook wb\nkey H\nwheel Tool1 20\nshow\n"
                           + "click -10 4\nclick -10 4\nclick -1 4\nclick Amount\nshow\nclick X 5\nshow\n");
            string[] shows = Host.Shows(session.ToString());
            // Bob's game reads what Ann's edits saved on the station.
            Assert.Contains("hud Button: Amount\n", shows[0]);
            Assert.Contains("hud Label: 21\n", shows[0]);
            Assert.Contains("hud Label: >= 10\n", shows[0]);
            Assert.Contains("hud Button: Make missing: NO\n", shows[0]);
            Assert.Contains("hud Button: Resume\n", shows[0]);
            Assert.Contains("hud Button: Ferment: YES\n", shows[0]);
            Assert.Contains("hud Label: 1\n", shows[1]);
            Assert.Contains("hud Button: Up to max\n", shows[1]);
            Assert.Contains("hud Label: Club\n", shows[1]);
            Assert.DoesNotContain("hud Label: Club\n", shows[2]);
        }

        [Fact]
        public void AmountOrderStopsAtItsTarget()
        {
            // No limit becomes an amount of 10. Then -10 gives 0, held at 1, and +1 gives 2. Two
            // Clubs use 12 of the 20 Wood, so the order stops at 2/2 with 8 Wood left.
            string[] shows = Host.Shows(Host.World + "chest c1 0 2 Wood:20\n" + AddClub + "click No limit\nclick -10\nclick +1\nwait 8\nshow\n");
            Assert.Contains("hud Label: 2/2 - Done\n", shows[0]);
            Assert.Contains("chest c1: Wood x8, Club x2\n", shows[0]);
        }

        [Fact]
        public void StockOrderKeepsTheChestsAtItsTargetCountingTheBagWhenAsked()
        {
            // Amount turns the order into a stock target: 10, then 1 after -10, then 3 after two
            // +1 clicks. The Club already in the bag counts toward the 3, so only two are made,
            // taking 12 of the 50 Wood.
            string[] shows = Host.Shows(Host.World + "chest c1 0 2 Wood:50\nconfig Crafting CountPlayerInventory true\ngive Club 1\n"
                                        + AddClub + "click No limit\nclick Amount\nclick -10\nclick +1\nclick +1\nwait 12\nshow\n");
            Assert.Contains("hud Label: 3/3 - Goal reached, paused\n", shows[0]);
            Assert.Contains("chest c1: Wood x38, Club x2\n", shows[0]);
        }

        [Fact]
        public void OrdersSayWhyTheyWait()
        {
            // Bat needs station level 2, but the workbench is level 1. One Club takes 6 of the 8
            // Wood, so the next Club waits with 4 missing. Pausing the second order and switching
            // the station off shows Station off for Bat. A new unusable workbench reports that it
            // needs a roof or a fire.
            string[] shows = Host.Shows(Host.World + "item Bat $item_bat 1\nname $item_bat Bat\nrecipe Bat $piece_workbench 1 Wood:1 level=2\n"
                                        + "chest c1 0 2 Wood:8\nlearn Bat\n" + AddClub + "click + Add recipe\nclick Bat\nclick Done\nwait 4\nshow\n"
                                        + "click Pause 2\nclick Station on: YES\nwait 2\nshow\nkey H\nstation hut $piece_workbench 0 4 unusable\nlook hut\n"
                                        + "wait 0.2\nkey H\nclick + Add recipe\nclick Club\nclick Done\nwait 2\nshow\n");
            Assert.Contains("hud Label: Club\nhud Label: Missing: 4x Wood\n", shows[0]);
            Assert.Contains("hud Label: Bat\nhud Label: Station level too low\n", shows[0]);
            Assert.Contains("hud Button: Resume\n", shows[1]);
            Assert.Contains("hud Label: Bat\nhud Label: Station off\n", shows[1]);
            Assert.Contains("hud Label: The station needs a roof or a fire\n", shows[2]);
        }

        [Fact]
        public void ReserveKeepsIngredientsInTheChests()
        {
            // Crafting stays off while the order is set up, so nothing is made early. Once
            // crafting is on, one Club takes the 14 Wood down to 8, and the order stops at the
            // reserve of 8 Wood.
            string[] shows = Host.Shows(Host.World + "chest c1 0 2 Wood:14\nconfig Crafting Enabled false\n" + AddClub
                                        + "click +1\nclick +1\nclick +1\nclick +1\nclick +1\nconfig Crafting Enabled true\nwait 5\nshow\n");
            Assert.Contains("hud Label: Reserve reached: Wood (8)\n", shows[0]);
            Assert.Contains("chest c1: Wood x8, Club x1\n", shows[0]);
        }

        [Fact]
        public void EnabledOffStopsEveryStation()
        {
            // Crafting is off for the whole session, so the chest keeps all 20 Wood.
            string[] shows = Host.Shows(Host.World + "chest c1 0 2 Wood:20\nconfig Crafting Enabled false\n" + AddClub + "wait 5\nshow\n");
            Assert.Contains("chest c1: Wood x20\n", shows[0]);
        }

        [Fact]
        public void MissingIngredientIsMadeFirstAtTheStationThatMakesIt()
        {
            // The Table needs 4 Plank made at the sawmill. Wood falls from 10 to 8 for those 4
            // Plank, so each one-wood Plank craft gives 2.
            string[] shows = Host.Shows(Host.World + "item Plank $item_plank 50\nname $item_plank Plank\nitem Table $item_table 1\nname $item_table Table\n"
                                        + "recipe Plank $piece_sawmill 2 Wood:1\nrecipe Table $piece_workbench 1 Plank:4\nstation saw $piece_sawmill 4 0\n"
                                        + "chest c1 0 2 Wood:10\nlearn Table\nlook wb\nkey H\nclick + Add recipe\nclick Table\nclick Done\nwait 1\nshow\nwait 8\nshow\n");
            Assert.Contains("hud Label: Making ingredient: Plank\n", shows[0]);
            Assert.Contains("chest c1: Wood x8, Table x1\n", shows[1]);
        }

        [Fact]
        public void ProductsGoToAChestAlreadyHoldingThem()
        {
            // The Club goes to the farther chest that already holds a Club, while its Wood comes
            // from the near chest: 20 less 6 is 14.
            string[] shows = Host.Shows(Host.World + "chest near 0 2 Wood:20\nchest clubs 0 9 Club:1\n" + AddClub + "wait 1\nshow\n");
            Assert.Contains("chest near: Wood x14\n", shows[0]);
            Assert.Contains("chest clubs: Club x2\n", shows[0]);
        }

        [Fact]
        public void LinkedChestTakesTheProductsOnly()
        {
            // The loot chest is refused as a link, and the next chest opened is linked. The first
            // Club goes there. While the linked chest is held open, and after it is destroyed, no
            // second Club is made, so c1 stays at 14 Wood and the HUD reports that the link is
            // unavailable.
            string output = Host.Run(Host.World + "chest c1 0 2 Wood:20\nchest linked 0 4\nchest loot 0 6 loot\nlook wb\nkey H\nclick Link chest\n"
                                     + "open loot\nopen linked\nclose\n" + AddClub + "wait 1\nshow\nopen linked\nwait 4\nshow\nclose\ndestroy linked\n"
                                     + "key H\nwait 4\nshow\n");
            // Split leaves the text printed before the first show at index 0, so shows[1] holds
            // the first show.
            string[] shows = output.Split("--- show ---\n");
            Assert.Contains("[Message Center] Open the chest you want to link to Workbench", shows[0]);
            Assert.Contains("[Message TopLeft] That is not a storage chest; open another one\n", shows[0]);
            Assert.Contains("[Message TopLeft] Chest linked to Workbench\n", shows[0]);
            Assert.Contains("chest linked: Club x1\n", shows[1]);
            Assert.Contains("chest c1: Wood x14\n", shows[2]);
            Assert.Contains("hud Label: The linked chest is not available (not loaded, open by someone else, no access)\n", shows[3]);
        }

        [Fact]
        public void BarrelsAreFilledAndTappedIntoTheChests()
        {
            // One Mead base takes 2 Honey and ferments into 6 Mead. While it ferments, the order
            // counts those 6 toward its 10, and a second craft would reach 12, so it stops. After
            // the fermentation time the barrel is tapped: the chest holds the 6 Mead and the
            // barrel is empty.
            string[] shows = Host.Shows("item Honey $item_honey 50\nitem MeadBase $item_meadbase 50\nitem Mead $item_mead 50\n"
                                        + "name $item_meadbase Mead base\nname $item_mead Mead\nrecipe MeadBase $piece_cauldron 1 Honey:2\n"
                                        + "ferment MeadBase Mead 6 10\nplayer Ann 0 0\nstation ca $piece_cauldron 2 0\nchest c1 0 2 Honey:10\nbarrel b1 4 0\n"
                                        + "learn MeadBase\nlook ca\nkey H\nclick + Add recipe\nclick Mead base > 6x Mead\nclick Done\nwait 3\nshow\nwait 12\nshow\n");
            Assert.Contains("hud Button: Ferment: YES\n", shows[0]);
            Assert.Contains("hud Label: 6/10 - Maximum reached: one more craft adds 6\n", shows[0]);
            Assert.Contains("barrel b1: Mead base (Fermenting)\n", shows[0]);
            Assert.Contains("chest c1: Honey x8, Mead x6\n", shows[1]);
            Assert.Contains("barrel b1: empty\n", shows[1]);
        }

        [Fact]
        public void PanelListsTheStationsNearbyInTheGamesLanguage()
        {
            // The panel lists each workbench with its distance, including the one 40 m away, and
            // never prints the raw $piece_pot token. After Turn all off and the switch to Spanish,
            // the panel reads in Spanish once the wait has passed. Editar then opens the station's
            // HUD, which shows the station off.
            string[] shows = Host.Shows(Host.World + "station far $piece_workbench 40 0\nstation pot $piece_pot 0 5\n" + AddClub
                                        + "click PANEL\nshow\nclick Turn all off\nlanguage Spanish\nwait 1.5\nshow\nclick Editar\nshow\n");
            Assert.Contains("hud Label: Workbench 2 m away\nhud Label: 1 order, 1 waiting\n", shows[0]);
            Assert.Contains("hud Label: Workbench 40 m away\nhud Label: No orders\n", shows[0]);
            Assert.DoesNotContain("$piece_pot", shows[0]);
            Assert.Contains("hud Button: Apagada\n", shows[1]);
            Assert.Contains("hud Label: Workbench a 2 m\nhud Label: 1 orden, 1 en pausa\n", shows[1]);
            Assert.Contains("hud Button: Mesa activa: NO\n", shows[2]);
        }

        [Fact]
        public void PanelCountsAnOrderThatWaitsItsTurnAsWaiting()
        {
            // With Club and Tool1 ordered at one workbench, Tool1 waits its turn while Club is
            // crafted, and the panel counts it as waiting.
            string[] shows = Host.Shows(WorldWithTools(1) + "chest c1 0 2 Wood:50\nlearn Club\nlook wb\nkey H\nclick + Add recipe\nclick Club\n"
                                        + "click Tool1\nclick Done\nwait 2.5\nshow\nclick PANEL\nwait 1\nshow\n");
            Assert.Contains("hud Label: Tool1\nhud Label: Waiting\n", shows[0]);
            Assert.Contains("hud Label: 2 orders, 1 crafting, 1 waiting\n", shows[1]);
        }

        [Fact]
        public void AnotherPlayerFollowsTheRunnerThenTakesTheStationOver()
        {
            // Ann adds the order and closes the HUD, then Bob joins and follows Ann's runs. Within
            // 35 s Ann's reports stop and Bob's game takes the station over. RequireKnownRecipes
            // is on and Bob has not learned Club, so his game reports the recipe as not known.
            string output = Host.Run(Host.World + "chest c1 0 2 Wood:50\n" + AddClub + "click X\nwait 3\nconfig Sharing RequireKnownRecipes true\n"
                                     + "player Bob 0 0\nlook wb\nkey H\nwait 2\nshow\nwait 35\nshow\n");
            // Index 0 is the text before the first show, so shows[1] is Bob's first look at the
            // HUD.
            string[] shows = output.Split("--- show ---\n");
            Assert.Contains("hud Label: Chests used within 50 m: 1 - Run by Ann\n", shows[1]);
            Assert.Contains("[Info   :AutoCrafter] Took over a $piece_workbench: the report of Ann stopped.\n", output);
            Assert.Contains("hud Label: Recipe not known\n", shows[2]);
        }
    }
}
