/*
 * Stateless rules for orders: whether an order should craft now, how crafts and stock are counted,
 * the allowed value ranges, the reserve check, and edits to a job's order list. Each method works
 * only on the values passed in.
 */
using System;
using System.Collections.Generic;

namespace prinerix.AutoCrafter
{
    internal static class OrderRules
    {
        /// <summary>
        /// Paused wins in every mode. Count is Ready while Done is below Target, and Endless or any
        /// other mode is always Ready.
        /// </summary>
        internal static OrderVerdict Evaluate(Order order, int stock, int unitsPerCraft)
        {
            if (order.Paused)
            {
                return OrderVerdict.Paused;
            }

            switch (order.Mode)
            {
                case OrderMode.Count:
                    return order.Done < order.Target ? OrderVerdict.Ready : OrderVerdict.CountComplete;
                // Example with a target of 10 and 3 units per craft: stock 10 gives StockReached,
                // and stock 8 gives CapReached with Cap set (8 + 3 > 10) but Ready without it.
                // Units of 0 or less count as 1.
                case OrderMode.Stock:
                    if (stock >= order.Target)
                    {
                        return OrderVerdict.StockReached;
                    }

                    // With Cap set the next craft may not take the stock past the target.
                    return !order.Cap || (long)stock + Math.Max(1, unitsPerCraft) <= order.Target ? OrderVerdict.Ready : OrderVerdict.CapReached;
                default:
                    return OrderVerdict.Ready;
            }
        }

        /// <summary>
        /// A yield below 1 counts as 1. Example: yield 2 with 6 per item gives 12 when countEnd is
        /// on, and 2 when it is off or the factor is 0.
        /// </summary>
        internal static int UnitsPerCraft(int yield, int fermentedPerItem, bool countEnd)
        {
            int units = Math.Max(1, yield);
            if (!countEnd || fermentedPerItem <= 0)
            {
                return units;
            }
            return units * fermentedPerItem;
        }

        /// <summary>
        /// Example: product 2, one barrel, 6 per item and end 4 give (2 + 1) * 6 + 4 = 22. The long
        /// arithmetic caps any overflow at int.MaxValue.
        /// </summary>
        internal static int StockUnits(int product, int end, int fermentingBarrels, int producedPerItem, bool countEnd)
        {
            if (!countEnd || producedPerItem <= 0)
            {
                return product;
            }

            long units = ((long)product + fermentingBarrels) * producedPerItem + end;
            return units <= int.MaxValue ? (int)units : int.MaxValue;
        }

        internal static int ClampTarget(int value)
        {
            return Math.Max(1, Math.Min(Order.MaxTarget, value));
        }

        internal static int ClampReserve(int value)
        {
            return Math.Max(0, Math.Min(Order.MaxTarget, value));
        }

        // The first ingredient a craft would take below the reserve, or null when none would.
        internal static string UnderReserve(IReadOnlyList<IngredientNeed> needs, Func<string, int> have, int reserve)
        {
            if (reserve <= 0)
            {
                return null;
            }

            foreach (IngredientNeed need in needs)
            {
                // Long arithmetic keeps the subtraction from overflowing. With have 5, amount 2
                // and reserve 4, 3 would be left, so that item is returned.
                if ((long)have(need.Item) - need.Amount < reserve)
                {
                    return need.Item;
                }
            }
            return null;
        }

        internal static OrderMode NextMode(OrderMode mode)
        {
            // Count to Stock to Endless and back to Count.
            return (OrderMode)(((int)mode + 1) % 3);
        }

        /// <summary>
        /// Reselecting the current mode keeps the progress.
        /// </summary>
        internal static void SetMode(Order order, OrderMode mode)
        {
            if (order.Mode != mode)
            {
                order.Mode = mode;
                order.Done = 0;
            }
        }

        /// <summary>
        /// Returns null when the job is full, the name is empty, or the recipe is already present
        /// (compared without case). The new order's other fields keep their defaults.
        /// </summary>
        internal static Order AddOrder(StationJob job, string recipe, OrderMode mode, int target, bool countEnd)
        {
            if (job.Orders.Count >= StationJob.MaxOrders || string.IsNullOrEmpty(recipe) || FindOrder(job, recipe) != null)
            {
                return null;
            }

            var order = new Order { Recipe = recipe, Mode = mode, Target = ClampTarget(target), CountEnd = countEnd };
            job.Orders.Add(order);
            return order;
        }

        internal static Order FindOrder(StationJob job, string recipe)
        {
            foreach (Order order in job.Orders)
            {
                if (string.Equals(order.Recipe, recipe, StringComparison.OrdinalIgnoreCase))
                {
                    return order;
                }
            }
            return null;
        }
    }
}
