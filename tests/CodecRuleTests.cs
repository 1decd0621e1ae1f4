/*
 * Round trips and rejects the texts AutoCrafter keeps on a station: a job through JobCodec and a
 * runner's report through StateCodec. Parse returns null for a wrong version or too few fields,
 * and it repairs or drops bad fields. The later tests pin StateCodec's timing rules, which are
 * when to follow, wait or take over, when to publish and when to reclaim. No world objects are
 * made.
 */
using prinerix.AutoCrafter;
using Xunit;

namespace Tests
{
    // The texts AutoCrafter keeps on a station: the job (JobCodec) and the runner's report (StateCodec).
    public class CodecRuleTests
    {
        [Fact]
        public void JobRoundTripsWithLinkAndEscapedRecipeNames()
        {
            var job = new StationJob { Enabled = true, Ferment = true };
            job.LinkChest(-5, 7);
            job.Orders.Add(new Order { Recipe = "Odd%2C,;name", Mode = OrderMode.Stock, Target = 12, CountEnd = false, Done = 3, Paused = true, Cap = false, CraftMissing = false, Reserve = 4 });
            job.Orders.Add(new Order { Recipe = "Club", Mode = OrderMode.Endless });

            // In the expected text the 3 after the version stands for Enabled and Ferment, both on
            // here. It is followed by the chest link, then one comma-separated record per order.
            string text = JobCodec.Serialize(job);
            StationJob back = JobCodec.Parse(text);

            // The recipe is percent-escaped. Here % becomes %25, a comma %2C and a semicolon %3B,
            // so the literal "%2C" in the name comes back as text and not as a comma. The fields
            // run recipe, mode, target, count end, done, paused, cap, craft missing and reserve.
            // Club shows a new Order's defaults: target 10, with count end, cap and craft missing
            // on.
            Assert.Equal("AC1;3;L:-5:7;Odd%252C%2C%3Bname,1,12,0,3,1,0,0,4;Club,2,10,1,0,0,1,1,0", text);
            Assert.True(back.Enabled && back.Ferment && back.ChestUser == -5 && back.ChestId == 7);
            Order odd = back.Orders[0];
            Assert.Equal(("Odd%2C,;name", OrderMode.Stock, 12, false, 3, true, false, false, 4),
                         (odd.Recipe, odd.Mode, odd.Target, odd.CountEnd, odd.Done, odd.Paused, odd.Cap, odd.CraftMissing, odd.Reserve));
            Assert.Equal(OrderMode.Endless, back.Orders[1].Mode);
        }

        [Fact]
        public void OlderOrdersOfSixToEightFieldsTakeTheirDefaults()
        {
            // Six fields leave Cap and CraftMissing true and Reserve 0. A seventh field sets only
            // Cap, and an eighth sets CraftMissing.
            StationJob job = JobCodec.Parse("AC1;1;A,0,5,1,2,0;B,0,5,1,2,0,0;C,0,5,1,2,0,1,0");
            Assert.Equal((true, true, 0), (job.Orders[0].Cap, job.Orders[0].CraftMissing, job.Orders[0].Reserve));
            Assert.Equal((false, true), (job.Orders[1].Cap, job.Orders[1].CraftMissing));
            Assert.Equal((true, false), (job.Orders[2].Cap, job.Orders[2].CraftMissing));
        }

        [Fact]
        public void MalformedJobTextIsRefusedOrRepaired()
        {
            // A prefix other than AC1 is refused, and so is a text with nothing after the version.
            Assert.Null(JobCodec.Parse("AC2;1;Club,0,5,1,0,0"));
            Assert.Null(JobCodec.Parse("AC1"));
            // A flags field of "x" turns everything off, and a link to chest id 0 gives no chest.
            // An order with three fields, one with an empty recipe and one with ten fields are
            // dropped. For B, mode 9 falls back to Count, target 0 is raised to 1 and done 99999
            // is cut to 9999.
            StationJob job = JobCodec.Parse("AC1;x;L:1:0;A,0,5;,0,5,1,0,0;B,9,0,1,99999,0;C,0,5,1,0,0,1,1,0,9");
            Assert.False(job.Enabled || job.Ferment || job.HasChest);
            Order b = Assert.Single(job.Orders);
            Assert.Equal(("B", OrderMode.Count, 1, 9999), (b.Recipe, b.Mode, b.Target, b.Done));
        }

        [Fact]
        public void ParseStopsAtTheMostOrdersAStationTakes()
        {
            var text = "AC1;1";
            // Ten orders are written, and the parser keeps only the first MaxOrders of them.
            for (int i = 0; i < 10; i++) text += ";R" + i + ",0,5,1,0,0";
            Assert.Equal(StationJob.MaxOrders, JobCodec.Parse(text).Orders.Count);
        }

        [Fact]
        public void ReportRoundTripsAndUntrustedTextNeverThrows()
        {
            // The runner name contains the separator ";" and still round trips.
            var state = new SharedState { Runner = "Ann;x", Beat = 42, Chests = 2, Barrels = 1 };
            state.Orders.Add(new OrderReport { Status = (int)CraftStatus.NoIngredients, Stock = 3, Making = true, Detail = "2x Wood" });
            SharedState back = StateCodec.Parse(StateCodec.Serialize(state));
            Assert.Equal(("Ann;x", 42L, 2, 1), (back.Runner, back.Beat, back.Chests, back.Barrels));
            Assert.Equal(state.Orders[0], back.Orders[0]);

            // Three fields are too few for a report, and S2 is not the accepted version.
            Assert.Null(StateCodec.Parse("S1;a;b"));
            Assert.Null(StateCodec.Parse("S2;a;1;2;3"));
            // The beat of -5, the chest count " 3" with its leading space and the barrel count "x"
            // all read as 0. The report "broken" reads as a default report, and "7,1,0," gives
            // status 7 and stock 1.
            SharedState odd = StateCodec.Parse("S1;Bob;-5; 3;x;broken;7,1,0,");
            Assert.Equal((0L, 0, 0), (odd.Beat, odd.Chests, odd.Barrels));
            Assert.Equal(default(OrderReport), odd.Orders[0]);
            Assert.Equal(new OrderReport { Status = 7, Stock = 1 }, odd.Orders[1]);
        }

        [Fact]
        public void ContentKeyLeavesOutTheBeat()
        {
            var a = new SharedState { Runner = "Ann", Beat = 1 };
            var b = new SharedState { Runner = "Ann", Beat = 99 };
            // Reports differing only in their beat share a key, and building the key does not
            // change the beat.
            Assert.Equal(StateCodec.ContentKey(a), StateCodec.ContentKey(b));
            Assert.Equal(99, b.Beat);
        }

        [Fact]
        public void FollowWaitOrTakeOver()
        {
            var report = new SharedState();
            // With a report, 29.9 still follows whatever the second value is, and 30 takes over.
            Assert.Equal(RunnerAction.Follow, StateCodec.Decide(report, 29.9, 100));
            Assert.Equal(RunnerAction.Takeover, StateCodec.Decide(report, 30, 0));
            // With no report, the second value decides: 14.9 waits and 15 takes over.
            Assert.Equal(RunnerAction.Wait, StateCodec.Decide(null, 0, 14.9));
            Assert.Equal(RunnerAction.Takeover, StateCodec.Decide(null, 0, 15));
        }

        [Fact]
        public void PublishAChangeAtOnceButNotTooOftenAndTheSameEveryBeat()
        {
            // A changed report may go out from 3 seconds on, and an unchanged one from 10.
            Assert.False(StateCodec.ShouldPublish(true, 2.9));
            Assert.True(StateCodec.ShouldPublish(true, 3));
            Assert.False(StateCodec.ShouldPublish(false, 9.9));
            Assert.True(StateCodec.ShouldPublish(false, 10));
        }

        [Fact]
        public void ARunnerWithoutChestsIsReclaimedOnlyByOneWithChestsAfterTheGrace()
        {
            var empty = new SharedState { Chests = 0 };
            // A runner reporting no chests is reclaimed at 15 seconds, but only by a caller that
            // has chests. A report with a chest, or no report at all, is never reclaimed.
            Assert.True(StateCodec.ShouldReclaim(empty, 15, true));
            Assert.False(StateCodec.ShouldReclaim(empty, 14.9, true));
            Assert.False(StateCodec.ShouldReclaim(empty, 15, false));
            Assert.False(StateCodec.ShouldReclaim(new SharedState { Chests = 1 }, 15, true));
            Assert.False(StateCodec.ShouldReclaim(null, 15, true));
        }
    }
}
