/*
 * Groups a beat value, chest and barrel counts, a runner name and a list of order reports.
 */
using System.Collections.Generic;

namespace prinerix.AutoCrafter
{
    internal sealed class SharedState
    {
        internal long Beat;
        internal int Chests;
        internal int Barrels;
        internal string Runner = string.Empty;
        internal readonly List<OrderReport> Orders = new List<OrderReport>();
    }
}
