using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace prinerix.AutoCrafter
{
    // What the runner tells the other players.
    //
    // `S1;<runner>;<beat>;<chests>;<barrels>[;order]*`, order = `status,stock,making,detail`.
    internal static class StateCodec
    {
        /// <summary>
        /// A report whose beat has not moved for this long counts as stale, and Decide then returns
        /// Takeover.
        /// </summary>
        internal const double StaleSeconds = 30;

        /// <summary>
        /// How long no report, or a report with no chests, is tolerated before this player takes
        /// the station over.
        /// </summary>
        internal const double UnreportedGraceSeconds = 15;

        /// <summary>
        /// The gap between unchanged writes; with StaleSeconds at 30, a beat is read as stale only
        /// after three beats in a row fail to arrive.
        /// </summary>
        internal const double BeatSeconds = 10;
        internal const double MinChangeSeconds = 3;

        const string Header = "S1";

        internal static string Serialize(SharedState state)
        {
            var sb = new StringBuilder(Header);
            // The runner name is escaped so a ';' or ',' in it cannot split the record into extra
            // fields.
            sb.Append(';').Append(JobCodec.Escape(state.Runner));
            sb.Append(';').Append(state.Beat.ToString(CultureInfo.InvariantCulture));
            sb.Append(';').Append(state.Chests.ToString(CultureInfo.InvariantCulture));
            sb.Append(';').Append(state.Barrels.ToString(CultureInfo.InvariantCulture));
            foreach (var order in state.Orders)
            {
                sb.Append(';').Append(order.Status.ToString(CultureInfo.InvariantCulture));
                sb.Append(',').Append(order.Stock.ToString(CultureInfo.InvariantCulture));
                // Written as '1' or '0' because Parse only treats the exact text "1" as true.
                sb.Append(',').Append(order.Making ? '1' : '0');
                // An empty detail comes back from Parse as null, so null and "" are sent the same
                // way.
                sb.Append(',').Append(JobCodec.Escape(order.Detail));
            }

            return sb.ToString();
        }

        internal static SharedState Parse(string text)
        {
            // The text comes from a shared value, so it is treated as untrusted input and
            // nothing here may throw.
            if (string.IsNullOrEmpty(text)) return null;

            var parts = text.Split(';');
            // Fewer than five fields, or another header, means the text is not this format and the
            // whole report is dropped.
            if (parts.Length < 5 || parts[0] != Header) return null;

            // A failed parse leaves the number at 0; NumberStyles.None also rejects signs and
            // spaces, so "-5" or " 5" reads as 0.
            long.TryParse(parts[2], NumberStyles.None, CultureInfo.InvariantCulture, out var beat);
            int.TryParse(parts[3], NumberStyles.None, CultureInfo.InvariantCulture, out var chests);
            int.TryParse(parts[4], NumberStyles.None, CultureInfo.InvariantCulture, out var barrels);

            var state = new SharedState
            {
                Runner = JobCodec.Unescape(parts[1]),
                Beat = beat,
                Chests = chests,
                Barrels = barrels
            };

            // At most MaxOrders orders are read; a malformed order still takes its slot.
            for (var i = 5; i < parts.Length && state.Orders.Count < StationJob.MaxOrders; i++)
            {
                var fields = parts[i].Split(',');
                // The order is kept as an all-zero report (status Idle, detail null) so later
                // orders stay lined up with their index.
                if (fields.Length != 4) { state.Orders.Add(default); continue; }

                int.TryParse(fields[0], NumberStyles.None, CultureInfo.InvariantCulture, out var status);
                int.TryParse(fields[1], NumberStyles.None, CultureInfo.InvariantCulture, out var stock);
                var detail = JobCodec.Unescape(fields[3]);

                state.Orders.Add(new OrderReport
                {
                    Status = status,
                    Stock = stock,
                    Making = fields[2] == "1",
                    Detail = detail.Length == 0 ? null : detail
                });
            }

            return state;
        }

        // Equality for writes ignores the beat: publishing the same content with a newer
        // time would set the zdo dirty and churn it for every client for nothing.
        internal static string ContentKey(SharedState state)
        {
            // The beat is set to 0 only while the key is built and then put back, so the caller's
            // object comes out unchanged.
            var beat = state.Beat;
            state.Beat = 0;
            var key = Serialize(state);
            state.Beat = beat;
            return key;
        }

        internal static bool IsFresh(double secondsSinceBeatChanged)
        {
            return secondsSinceBeatChanged < StaleSeconds;
        }

        // When to write, given the content moved (or not) and how long ago the last write
        // went out.  A changed state is published at once but never more than one write per
        // MinChangeSeconds.  An unchanged one only goes out every BeatSeconds: that IS the beat.
        internal static bool ShouldPublish(bool changed, double secondsSinceLastWrite)
        {
            // Example: a change 2 s after the last write waits until 3 s; with no change, the next
            // write goes out at 10 s.
            return secondsSinceLastWrite >= BeatSeconds
                   || (changed && secondsSinceLastWrite >= MinChangeSeconds);
        }

        // `reported` is the other players' word; the two numbers are measured on the local clock.
        internal static RunnerAction Decide(SharedState reported,
            double secondsSinceBeatChanged, double unreportedSeconds)
        {
            if (reported != null)
            {
                // Fresh is judged on how long ago the beat last changed on the local clock, not on
                // the beat value, so clocks on other machines do not matter.
                return IsFresh(secondsSinceBeatChanged) ? RunnerAction.Follow : RunnerAction.Takeover;
            }

            // With no report at all, this player waits 15 s before taking over, so a report still
            // on its way has time to arrive first.
            return unreportedSeconds >= UnreportedGraceSeconds ? RunnerAction.Takeover : RunnerAction.Wait;
        }

        // A report with no chests, while this player does see chests, is reclaimed once it
        // has stayed that way for the grace period.
        internal static bool ShouldReclaim(SharedState reported,
            double secondsUseless, bool localHasChests)
        {
            // All four must hold: a null report or one with chests is never reclaimed here.
            return reported != null && reported.Chests == 0 && localHasChests
                   && secondsUseless >= UnreportedGraceSeconds;
        }
    }

    // The ZDO read/write and the cache of it.
    internal static class StationJobs
    {
        const string Key = "prinerix_autocrafter";

        private static readonly Dictionary<int, Entry> Cache = new Dictionary<int, Entry>();

        // Raw string and parsed job are kept together.
        private sealed class Entry
        {
            internal string Raw;
            internal StationJob Job;
        }

        internal static StationJob Get(CraftingStation station)
        {
            var view = GameAccess.NetViewOf(station);
            if (view == null || !view.IsValid()) return null;

            var raw = view.GetZDO().GetString(Key, string.Empty);
            var id = station.GetInstanceID();

            // The cache is keyed by instance id and only used while the stored string is the same,
            // so any change to the zdo value is parsed again.
            if (Cache.TryGetValue(id, out var entry) && entry.Raw == raw) return entry.Job;

            var job = JobCodec.Parse(raw);
            Cache[id] = new Entry { Raw = raw, Job = job };
            return job;
        }

        internal static bool Save(CraftingStation station, StationJob job)
        {
            var view = GameAccess.NetViewOf(station);
            if (view == null || !view.IsValid()) return false;

            // Ownership of the view is taken before the write goes out.
            ChestAccess.Own(view);

            var raw = JobCodec.Serialize(job);
            view.GetZDO().Set(Key, raw);
            // The cache is filled with the string just written, so the next Get finds it equal and
            // skips parsing.
            Cache[station.GetInstanceID()] = new Entry { Raw = raw, Job = job };
            return true;
        }

        // Drops cached entries for stations that are no longer live.
        internal static void Prune(HashSet<int> liveStations)
        {
            List<int> dead = null;
            // Dead ids are gathered first and removed after, because removing from a Dictionary
            // while going through its keys throws.
            foreach (var id in Cache.Keys)
            {
                if (liveStations.Contains(id)) continue;
                (dead ?? (dead = new List<int>())).Add(id);
            }
            if (dead == null) return;
            foreach (var id in dead) Cache.Remove(id);
        }
    }
}
