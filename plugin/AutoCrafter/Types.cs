namespace prinerix.AutoCrafter
{
    // How many times an order runs.
    internal enum OrderMode
    {
        /// <summary>
        /// Done counts up toward Target; OrderLine shows them as Done/Target.
        /// </summary>
        Count,  // craft `Target` copies, then finish
        Stock,  // keep the chests holding `Target`
        /// <summary>
        /// Runs with no target; OrderLine shows no progress for it.
        /// </summary>
        Endless
    }

    internal struct IngredientNeed
    {
        internal string Item;
        internal int Amount;
    }

    // What the runner reports for one order, so the HUD can show what it is doing without
    // running the planner itself.  Status is CraftStatus, Stock is what the output chests
    // hold now; Making is true while an ingredient of this order is being made.
    internal struct OrderReport
    {
        /// <summary>
        /// Sent as a number so that Parse needs nothing but int.TryParse; a value with no
        /// CraftStatus name falls to the default case in StatusText.
        /// </summary>
        internal int Status; // CraftStatus
        internal int Stock;
        internal bool Making;
        /// <summary>
        /// Null when there is nothing to add; StatusText then shows the text without a detail.
        /// </summary>
        internal string Detail;
    }

    internal enum CraftStatus
    {
        /// <summary>
        /// Must stay 0: a malformed order in a received report is read as 0, which is Idle.
        /// </summary>
        Idle,
        /// <summary>
        /// The order of these values is what gets sent between players, so adding or moving one
        /// changes what every reported number means.
        /// </summary>
        Working,
        Paused,
        CountComplete,
        StockReached,
        CapReached,
        MissingRecipe,
        UnknownRecipe,
        NeedLevel,
        NotUsable,
        NoIngredients,
        NoRoom, // the output chests are full
        NotOwner,
        Disabled,
        ReserveReached,
        ChestUnavailable // the linked chest is not loaded, open by someone else, or without access
    }

    internal enum OrderVerdict
    {
        Ready,
        Paused,
        CountComplete,
        StockReached,
        CapReached
    }

    internal enum RunnerAction
    {
        Follow,  // another player's report is fresh
        Wait,    // nobody has reported yet, still within the grace period
        Takeover // the report went stale or the grace period ran out
    }

    internal struct StationSummary
    {
        internal int Orders;
        internal int Working;
        internal int Waiting;
        internal int Finished;
        internal int Paused;
    }
}
