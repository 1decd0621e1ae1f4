/*
 * Holds a station's crafting orders and converts them to one line of text and back. StationJob
 * carries the switches, an optional chest link and its Order list. JobCodec.Serialize writes that
 * shape, and Parse rebuilds it: a number that fails to parse becomes 0, and the values are then
 * clamped, so damaged text gives either a usable job or null. Escape and Unescape percent-encode
 * the characters that would break the split on ';' and ','.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace prinerix.AutoCrafter
{
    // One crafting order: a recipe, the mode, the target, and the progress made towards it.
    internal sealed class Order
    {
        /// <summary>
        /// Upper bound shared by ClampTarget, ClampReserve and the Done clamp in ParseOrder.
        /// </summary>
        internal const int MaxTarget = 9999;
        internal OrderMode Mode;
        /// <summary>
        /// Crafts counted so far. In Count mode the order stays Ready while this is below Target,
        /// and SetMode resets it to 0 when the mode changes.
        /// </summary>
        internal int Done;
        internal bool Paused;
        internal int Reserve;
        internal string Recipe = string.Empty;
        /// <summary>
        /// Evaluate compares this with Done in Count mode and with the counted stock in Stock mode.
        /// ClampTarget keeps parsed and added values between 1 and MaxTarget.
        /// </summary>
        internal int Target = 10;
        /// <summary>
        /// When true, UnitsPerCraft and StockUnits multiply by the per-item factor, so counts are
        /// in end-product units.
        /// </summary>
        internal bool CountEnd = true;
        internal bool Cap = true;
        internal bool CraftMissing = true;
    }

    // What is saved on one station: its switches, the linked chest and the orders.
    internal sealed class StationJob
    {
        internal const int MaxOrders = 8;
        internal bool Ferment;
        internal long ChestUser;
        internal uint ChestId;
        /// <summary>
        /// An id of 0 means no chest, which is why ParseLink rejects 0 and UnlinkChest stores it.
        /// </summary>
        internal bool HasChest => ChestId != 0;

        internal void LinkChest(long user, uint id)
        {
            ChestUser = user;
            ChestId = id;
        }

        internal void UnlinkChest()
        {
            ChestUser = 0;
            ChestId = 0;
        }

        /// <summary>
        /// Saved as bit 1 of the flags field. Parse always sets it from the text, so this default
        /// only matters for jobs created without Parse.
        /// </summary>
        internal bool Enabled = true;
        internal readonly List<Order> Orders = new List<Order>();
    }

    // The job is saved as text on each station, so it has to be plain. The shape is
    // AC1;<flags>;L:<user>:<id>;<recipe>,<mode>,<target>,<countEnd>,<done>,<paused>,<cap>,
    // <craftMissing>,<reserve>. "L:" is the linked chest and may be missing; orders with six to
    // eight fields still parse. Every recipe name goes through Escape, and an order with the
    // wrong number of fields is skipped.
    internal static class JobCodec
    {
        private const string Header = "AC1";
        private const string LinkTag = "L:";

        /// <summary>
        /// Example: an enabled job without ferment, linked to user 5 and chest 7, begins
        /// AC1;1;L:5:7 and then has one field per order, with booleans written as 1 or 0. The
        /// invariant culture keeps the numbers readable back on any locale.
        /// </summary>
        internal static string Serialize(StationJob job)
        {
            var text = new System.Text.StringBuilder(Header);
            int flags = (job.Enabled ? 1 : 0) | (job.Ferment ? 2 : 0);
            text.Append(';').Append(flags.ToString(CultureInfo.InvariantCulture));
            if (job.HasChest)
            {
                text.Append(';').Append(LinkTag).Append(job.ChestUser.ToString(CultureInfo.InvariantCulture)).Append(':').Append(job.ChestId.ToString(CultureInfo.InvariantCulture));
            }

            foreach (Order order in job.Orders)
            {
                text.Append(';').Append(Escape(order.Recipe)).Append(',').Append(((int)order.Mode).ToString(CultureInfo.InvariantCulture)).Append(',').Append(order.Target.ToString(CultureInfo.InvariantCulture)).Append(',').Append(order.CountEnd ? '1' : '0').Append(',').Append(order.Done.ToString(CultureInfo.InvariantCulture)).Append(',').Append(order.Paused ? '1' : '0').Append(',').Append(order.Cap ? '1' : '0').Append(',').Append(order.CraftMissing ? '1' : '0').Append(',').Append(order.Reserve.ToString(CultureInfo.InvariantCulture));
            }

            return text.ToString();
        }

        /// <summary>
        /// Null, empty, wrong-header or one-field text gives null. Each later field is either an L:
        /// link or an order, and an order is kept only if ParseOrder accepts it.
        /// </summary>
        internal static StationJob Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            string[] fields = text.Split(';');
            if (fields.Length < 2 || fields[0] != Header)
            {
                return null;
            }

            int.TryParse(fields[1], NumberStyles.None, CultureInfo.InvariantCulture, out int flags);
            var job = new StationJob { Enabled = (flags & 1) != 0, Ferment = (flags & 2) != 0 };
            // Only accepted orders use up slots, and link fields and rejected orders do not.
            // Fields after the eighth accepted order, link fields included, are ignored.
            for (int i = 2; i < fields.Length && job.Orders.Count < StationJob.MaxOrders; i++)
            {
                if (fields[i].StartsWith(LinkTag, StringComparison.Ordinal))
                {
                    // A later valid link replaces an earlier one, while an invalid one leaves the
                    // earlier link in place.
                    ParseLink(fields[i], job);
                    continue;
                }

                Order order = ParseOrder(fields[i]);
                if (order != null)
                {
                    job.Orders.Add(order);
                }
            }
            return job;
        }

        private static void ParseLink(string text, StationJob job)
        {
            string[] pair = text.Substring(LinkTag.Length).Split(':');
            if (pair.Length == 2 && long.TryParse(pair[0], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long user) && uint.TryParse(pair[1], NumberStyles.None, CultureInfo.InvariantCulture, out uint id) && id != 0)
            {
                job.LinkChest(user, id);
            }
        }

        private static Order ParseOrder(string text)
        {
            string[] fields = text.Split(',');
            // Nine fields is the full form Serialize writes. When trailing fields are missing, cap
            // and craftMissing become true and reserve becomes 0.
            if (fields.Length < 6 || fields.Length > 9)
            {
                return null;
            }

            string recipe = Unescape(fields[0]);
            if (recipe.Length == 0)
            {
                return null;
            }

            // NumberStyles.None rejects signs and spaces, so '-3' leaves 0, which the clamps below
            // turn into a target of 1 and a done of 0.
            int.TryParse(fields[1], NumberStyles.None, CultureInfo.InvariantCulture, out int mode);
            int.TryParse(fields[2], NumberStyles.None, CultureInfo.InvariantCulture, out int targetValue);
            int.TryParse(fields[4], NumberStyles.None, CultureInfo.InvariantCulture, out int done);
            int reserve = 0;
            if (fields.Length > 8)
            {
                int.TryParse(fields[8], NumberStyles.None, CultureInfo.InvariantCulture, out reserve);
            }

            return new Order
            {
                Recipe = recipe,
                Mode = mode >= (int)OrderMode.Count && mode <= (int)OrderMode.Endless ? (OrderMode)mode : OrderMode.Count,
                Target = OrderRules.ClampTarget(targetValue),
                CountEnd = fields[3] != "0",
                Done = Math.Max(0, Math.Min(Order.MaxTarget, done)),
                Paused = fields[5] == "1",
                Cap = fields.Length < 7 || fields[6] != "0",
                CraftMissing = fields.Length < 8 || fields[7] != "0",
                Reserve = OrderRules.ClampReserve(reserve)
            };
        }

        /// <summary>
        /// Example: 'a,b' gives 'a%2Cb' and '%' gives '%25'; null gives an empty string.
        /// </summary>
        internal static string Escape(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            var text = new System.Text.StringBuilder(value.Length);
            foreach (char character in value)
            {
                if (character == '%' || character == ',' || character == ';' || character < ' ')
                {
                    text.Append('%').Append(((int)character).ToString("X2", CultureInfo.InvariantCulture));
                    continue;
                }
                text.Append(character);
            }
            return text.ToString();
        }

        /// <summary>
        /// A '%' without two hex digits after it is kept as written, so '50%' stays '50%', while
        /// 'a%2Cb' gives 'a,b'.
        /// </summary>
        internal static string Unescape(string value)
        {
            if (string.IsNullOrEmpty(value) || value.IndexOf('%') < 0)
            {
                return value ?? string.Empty;
            }

            var text = new System.Text.StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                // The i + 2 check makes sure both hex digits exist before TryHex reads them, and i
                // += 2 then skips them.
                if (value[i] == '%' && i + 2 < value.Length && TryHex(value, i + 1, out char decoded))
                {
                    text.Append(decoded);
                    i += 2;
                    continue;
                }
                text.Append(value[i]);
            }
            return text.ToString();
        }

        private static bool TryHex(string value, int index, out char decoded)
        {
            decoded = '\0';
            return int.TryParse(value.Substring(index, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out int code) && (decoded = (char)code) == (char)code;
        }
    }
}
