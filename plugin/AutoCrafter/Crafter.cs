using System;
using System.Collections.Generic;
using UnityEngine;

namespace prinerix.AutoCrafter
{
	/// <summary>
	/// Everything that crafts and everything that talks to the game. Stations with a job are visited once per
	/// tick; the player owning a station's network object runs it and publishes what it did, everyone else shows
	/// that report or takes the station over when the report stops.
	/// </summary>
	internal static class Crafter
	{
		private const float TickInterval = 1f;
		private const float PruneInterval = 30f;

		/// <summary>Kept per station between ticks; the key is the station's instance id.</summary>
		private static readonly Dictionary<int, StationState> States = new Dictionary<int, StationState>();

		/// <summary>Chests near a station, and the ones among them nobody is using.</summary>
		private static readonly List<Container> Found = new List<Container>(32);

		private static readonly List<Container> Usable = new List<Container>(32);

		/// <summary>A copy of the game's station list, taken once per tick.</summary>
		private static readonly List<CraftingStation> Scratch = new List<CraftingStation>(32);

		/// <summary>Everything that may produce for this craft: the station itself first, then the stations around it.</summary>
		private static readonly List<CraftingStation> Producers = new List<CraftingStation>(16);

		/// <summary>The way to make each thing the plan asked for.</summary>
		private static readonly Dictionary<string, Pick> Picks = new Dictionary<string, Pick>(StringComparer.Ordinal);

		private static readonly List<Fermenter> Barrels = new List<Fermenter>(16);

		private static readonly HashSet<int> Live = new HashSet<int>();

		private static readonly IComparer<CraftingStation> DistanceFromCenter = Comparer<CraftingStation>.Create(
			delegate(CraftingStation a, CraftingStation b)
			{
				float da = (a.transform.position - _center).sqrMagnitude;
				return da.CompareTo((b.transform.position - _center).sqrMagnitude);
			});

		private static Player _player;
		private static Vector3 _center;

		/// <summary>The chest to store into, or null when none is linked or it cannot be used.</summary>
		private static Container _linked;

		private static bool _linkUnavailable;

		private static float _nextTick;
		private static float _nextPrune;
		private static bool _reported;

		/// <summary>The ZDO key under which the runner of a station publishes what it has done.</summary>
		private const string StateKey = "prinerix_autocrafter_state";

		internal static StationState StateOf(CraftingStation station)
		{
			StationState found;
			return station != null && States.TryGetValue(station.GetInstanceID(), out found) ? found : null;
		}

		internal static StationSummary Summarize(StationJob job, StationState state)
		{
			var result = new StationSummary { Orders = job == null ? 0 : job.Orders.Count };
			for (int i = 0; i < result.Orders; i++)
			{
				switch (state == null ? CraftStatus.Idle : state.Orders[i])
				{
					case CraftStatus.Working:
						result.Working++;
						break;
					case CraftStatus.CountComplete:
					case CraftStatus.StockReached:
					case CraftStatus.CapReached:
						result.Finished++;
						break;
					case CraftStatus.Paused:
					case CraftStatus.Disabled:
						result.Paused++;
						break;
					// An Idle order is ready but waits its turn, as its order line says.
					case CraftStatus.Idle:
					default:
						result.Waiting++;
						break;
				}
			}
			return result;
		}

		internal static void Tick(Player player)
		{
			if (Time.time < _nextTick)
				return;
			_nextTick = Time.time + TickInterval;

			List<CraftingStation> stations = GameAccess.Stations;
			if (stations == null)
				return;

			Scratch.Clear();
			Scratch.AddRange(stations);
			foreach (CraftingStation station in Scratch)
			{
				if (station == null)
					continue;
				try { RunStation(player, station); }
				catch (Exception e)
				{
					if (!_reported)
					{
						_reported = true;
						Plugin.Log.LogError("The crafter failed on a station (further errors are not logged): " + e);
					}
				}
			}

			if (Time.time >= _nextPrune)
			{
				_nextPrune = Time.time + PruneInterval;
				Prune();
			}
		}

		/// <summary>
		/// Runs one station for this tick. A station without a job is skipped; a disabled or empty
		/// job marks every order Disabled and drops any watch of another runner.
		/// </summary>
		private static void RunStation(Player player, CraftingStation station)
		{
			StationJob job = StationJobs.Get(station);
			if (job == null)
				return;

			StationState state = StateFor(station);
			bool fermenting = job.Ferment && GameAccess.FermenterReady;

			if (!job.Enabled || (job.Orders.Count == 0 && !fermenting))
			{
				SetAll(state, job.Orders.Count, CraftStatus.Disabled);
				state.Barrels = 0;
				StopWatching(state);
				return;
			}

			ZNetView view = GameAccess.NetViewOf(station);
			if (view == null || !view.IsValid())
			{
				StopWatching(state);
				return;
			}

			// Only the owner of the station's network object crafts. Anyone else either shows the
			// owner's report or, once it may take over, becomes the owner and continues below as
			// the runner.
			if (!view.IsOwner())
			{
				if (!FollowOrTakeOver(player, station, view, job, state))
					return;

				// After a takeover the last published content is forgotten and its time set far
				// back, so the new runner publishes at once instead of waiting for a change or an
				// interval.
				state.LastPublished = null;
				state.LastPublishedAt = -100f;
			}

			StopWatching(state);
			// The report is published in a finally block, so whatever got decided before an
			// exception still reaches the other players.
			try { RunAsOwner(player, station, job, state, fermenting); }
			finally { PublishState(player, view, job, state); }
		}

		private static void RunAsOwner(Player player, CraftingStation station, StationJob job, StationState state, bool fermenting)
		{
			Vector3 center = station.transform.position;

			// Found is refilled for every station. The linked chest is added even when it lies
			// outside the radius, so that it can still be checked for use.
			ChestRegistry.Find(center, Plugin.Radius.Value, player.GetPlayerID(), Found);

			Container linked = job.HasChest
				? ChestRegistry.FindByNetworkId(job.ChestUser, job.ChestId, player.GetPlayerID())
				: null;
			if (linked != null && !Found.Contains(linked))
				Found.Add(linked);

			Usable.Clear();
			foreach (Container chest in Found)
			{
				GameAccess.RefreshContainer(chest);
				if (!ChestAccess.InUse(chest))
					Usable.Add(chest);
			}

			state.Chests = Usable.Count;
			// A linked chest that exists but is in use counts as unavailable, and then nothing is
			// stored anywhere else; see PickOutput.
			_linked = linked != null && Usable.Contains(linked) ? linked : null;
			_linkUnavailable = job.HasChest && _linked == null;

			if (fermenting)
				RunFermenters(center, state);
			else
				state.Barrels = 0;

			if (job.Orders.Count == 0)
				return;

			// While cooling down no order is attempted, but every order is still evaluated, so
			// stock targets and counts stay current in the report.
			bool cooling = Time.time < state.NextCraft;

			_player = player;
			_center = center;

			// Producers is only needed by Attempt, which never runs while cooling.
			if (!cooling)
				BuildProducers(station);

			// At most one craft per station per tick: once an order has crafted, the orders after
			// it only report Idle.
			bool finishedOne = false;
			bool recordDone = false;
			for (int i = 0; i < job.Orders.Count; i++)
			{
				Order order = job.Orders[i];
				state.Detail[i] = null;
				state.Making[i] = false;

				// Looked up again every time rather than kept, so recipes added while the game is running are found.
				RecipeRow row = RecipeIndex.Find(station.m_name, order.Recipe);
				if (row == null)
				{
					state.Orders[i] = CraftStatus.MissingRecipe;
					continue;
				}

				// An order that counts what comes out of a barrel converts the result into barrels first, so the
				// craft it makes is counted in the same units its target is.
				FermentIndex.Conversion conversion = default(FermentIndex.Conversion);
				bool useEnd = order.CountEnd && FermentIndex.TryGetByShared(row.Shared, out conversion);
				int per = OrderRules.UnitsPerCraft(row.Yield, useEnd ? conversion.Produced : 0, useEnd);

				int stock = order.Mode == OrderMode.Stock ? StockOf(player, center, row, useEnd, conversion) : 0;
				state.Stock[i] = stock;

				OrderVerdict verdict = OrderRules.Evaluate(order, stock, per);
				if (verdict != OrderVerdict.Ready)
				{
					state.Orders[i] = verdict == OrderVerdict.CountComplete ? CraftStatus.CountComplete :
						verdict == OrderVerdict.CapReached ? CraftStatus.CapReached :
						verdict == OrderVerdict.Paused ? CraftStatus.Paused : CraftStatus.StockReached;
					if (verdict == OrderVerdict.CapReached)
						state.Detail[i] = per.ToString();
					continue;
				}

				if (finishedOne || cooling)
				{
					// During the cooldown the order that crafted last still shows Working, so it
					// does not flicker to Idle between crafts.
					state.Orders[i] = cooling && order.Recipe == state.LastCrafted ? CraftStatus.Working : CraftStatus.Idle;
					continue;
				}

				CraftStatus result = Attempt(player, station, order, row, state, i, out bool intermediate);
				state.Orders[i] = result;
				if (result != CraftStatus.Working)
				{
					state.Making[i] = false;
					continue;
				}

				finishedOne = true;
				state.LastCrafted = order.Recipe;
				// Producing intermediates is not work the order asked for and never counts it down.
				if (!intermediate && order.Mode == OrderMode.Count)
				{
					order.Done++;
					recordDone = true;
				}
			}

			// The cooldown starts only after a real craft. A failed attempt can be retried on the
			// next tick.
			if (finishedOne)
				state.NextCraft = Time.time + Plugin.CraftSeconds.Value;
			// Done counts are saved only when one changed, which keeps the job from being written
			// every tick.
			if (recordDone)
				StationJobs.Save(station, job);
		}

		/// <summary>The network's time, or UTC when there is no network object yet.</summary>
		private static long NowTicks()
		{
			// The network's time is used when there is one, so heartbeats from different players
			// can be compared on one clock.
			return ZNet.instance != null ? ZNet.instance.GetTime().Ticks : DateTime.UtcNow.Ticks;
		}

		private static void StopWatching(StationState state)
		{
			state.Remote = false;
			state.Runner = null;
			state.WatchSince = -1f;
			state.LastBeat = -1L;
			state.UselessSince = -1f;
		}

		private static bool CanUseChestsAt(Player player, CraftingStation station)
		{
			ChestRegistry.Find(station.transform.position, Plugin.Radius.Value, player.GetPlayerID(), Found);
			foreach (Container chest in Found)
			{
				if (!ChestAccess.InUse(chest))
					return true;
			}
			return false;
		}

		private static bool FollowOrTakeOver(Player player, CraftingStation station, ZNetView view,
			StationJob job, StationState state)
		{
			// An empty or unreadable report parses to null, which counts as nobody reporting.
			SharedState shared = StateCodec.Parse(view.GetZDO().GetString(StateKey, string.Empty));
			float now = Time.time;

			long beat = shared == null ? -1L : shared.Beat;
			// The first look at a foreign station starts the watch. The current beat becomes the
			// baseline, so a heartbeat older than the watch is not taken as fresh.
			if (state.WatchSince < 0f)
			{
				state.WatchSince = now;
				state.LastBeat = beat;
				state.BeatChangedAt = now;
			}
			else if (beat != state.LastBeat)
			{
				state.LastBeat = beat;
				state.BeatChangedAt = now;
			}

			RunnerAction action = StateCodec.Decide(shared, now - state.BeatChangedAt, now - state.WatchSince);

			string reason = null;
			if (action == RunnerAction.Follow)
			{
				// Every fresh report restarts the watch window, so the time since watching began
				// never builds up while the runner is alive.
				state.WatchSince = now;
				// UselessSince keeps the time the runner first reported zero chests. Any report
				// with chests clears it, so only an unbroken stretch without chests counts toward
				// the grace period.
				if (shared.Chests == 0)
				{
					if (state.UselessSince < 0f)
						state.UselessSince = now;
				}
				else
				{
					state.UselessSince = -1f;
				}

				double stuck = state.UselessSince < 0f ? 0 : now - state.UselessSince;
				// A runner without chests is only reclaimed when this player can reach an unused
				// chest there. Otherwise the two would just hand a useless station back and forth.
				if (stuck >= StateCodec.UnreportedGraceSeconds && StateCodec.ShouldReclaim(shared, stuck, CanUseChestsAt(player, station)))
				{
					action = RunnerAction.Takeover;
					reason = shared.Runner + " could use no chest there";
				}
				else
				{
					ShowReport(state, shared, job.Orders.Count);
					return false;
				}
			}
			else if (action == RunnerAction.Takeover)
			{
				reason = shared == null ? "nobody reported on it" : "the report of " + shared.Runner + " stopped";
			}

			// Takeover also needs a chest this player can use. Ownership is asked for, and taken
			// as won only if the view actually reports this player as owner afterwards.
			if (action == RunnerAction.Takeover && CanUseChestsAt(player, station))
			{
				ChestAccess.Own(view);
				if (view.IsOwner())
				{
					Plugin.Log.LogInfo("Took over a " + station.m_name + ": " + reason + ".");
					return true;
				}
			}

			// A failed or refused takeover shows every order as NotOwner instead of keeping a
			// stale report.
			state.Remote = false;
			state.Runner = null;
			SetAll(state, job.Orders.Count, CraftStatus.NotOwner);
			return false;
		}

		private static void ShowReport(StationState state, SharedState reported, int orderCount)
		{
			state.Remote = true;
			state.Runner = reported.Runner;
			state.Chests = reported.Chests;
			state.Barrels = reported.Barrels;
			// Every slot is walked, including those past the job's orders, so old values are
			// cleared. Status numbers the enum does not define become Disabled.
			for (int i = 0; i < state.Orders.Length; i++)
			{
				state.Stock[i] = 0;
				state.Making[i] = false;
				state.Detail[i] = null;

				if (i < orderCount && i < reported.Orders.Count)
				{
					OrderReport from = reported.Orders[i];
					state.Orders[i] = Enum.IsDefined(typeof(CraftStatus), from.Status)
						? (CraftStatus)from.Status : CraftStatus.Disabled;
					state.Stock[i] = from.Stock;
					state.Making[i] = from.Making;
					state.Detail[i] = from.Detail;
				}
				else if (i < orderCount)
				{
					state.Orders[i] = CraftStatus.NotOwner;
				}
				else
				{
					// Slots beyond the job's orders would otherwise keep what an earlier job left in them.
					state.Orders[i] = CraftStatus.Idle;
				}
			}
		}

		private static void PublishState(Player player, ZNetView view, StationJob job, StationState state)
		{
			SharedState result = new SharedState
			{
				Runner = player.GetPlayerName(),
				Chests = state.Chests,
				Barrels = state.Barrels,
			};
			for (int i = 0; i < job.Orders.Count; i++)
			{
				result.Orders.Add(new OrderReport
				{
					Status = (int)state.Orders[i],
					Stock = state.Stock[i],
					Making = state.Making[i],
					Detail = state.Detail[i],
				});
			}

			// The content key leaves out the heartbeat. Publishing happens when the content
			// changed or when enough time has passed, and only then is a new beat stamped.
			string content = StateCodec.ContentKey(result);
			if (!StateCodec.ShouldPublish(content != state.LastPublished, Time.time - state.LastPublishedAt))
				return;

			result.Beat = NowTicks();
			view.GetZDO().Set(StateKey, StateCodec.Serialize(result));
			state.LastPublished = content;
			state.LastPublishedAt = Time.time;
		}

		/// <summary>
		/// Crafts one step of an order: the item itself when its ingredients are there, otherwise, when allowed,
		/// one missing intermediate first. Fails with a reason the inspector can show.
		/// </summary>
		private static CraftStatus Attempt(Player player, CraftingStation station, Order order, RecipeRow row,
			StationState state, int index, out bool intermediate)
		{
			intermediate = false;

			if (!RecipeAllowed(player, row))
				return CraftStatus.UnknownRecipe;

			CraftStatus? blocked = StationProblem(player, station, row);
			if (blocked != null)
				return blocked.Value;

			Pick pick = Choose(station, row, order.CraftMissing);
			if (pick == null)
			{
				state.Detail[index] = MissingText(row);
				return CraftStatus.NoIngredients;
			}

			// Reserve is checked against the chosen pick's needs, which may be an intermediate's,
			// not the main recipe's.
			string unmet = OrderRules.UnderReserve(pick.Row.Needs, CountIn, order.Reserve);
			if (unmet != null)
			{
				state.Detail[index] = Localization.instance.Localize(unmet) + " (" + CountIn(unmet) + ")";
				return CraftStatus.ReserveReached;
			}

			intermediate = pick.Intermediate;
			state.Making[index] = pick.Intermediate;
			state.Detail[index] = pick.Intermediate ? pick.Row.Display : null;

			CraftStatus result = CraftOne(player, pick.Station, pick.Row);
			if (result != CraftStatus.Working)
				state.Detail[index] = result == CraftStatus.NoIngredients ? MissingText(row) : null;
			return result;
		}

		private static bool RecipeAllowed(Player player, RecipeRow row)
		{
			return !Plugin.RequireKnownRecipes.Value || player.IsRecipeKnown(row.Shared);
		}

		/// <summary>The reason a recipe cannot be made at this station right now, or nothing when it can.</summary>
		private static CraftStatus? StationProblem(Player player, CraftingStation station, RecipeRow row)
		{
			if (!station.CheckUsable(player, false))
				return CraftStatus.NotUsable;
			if (station.GetLevel(true) < row.Recipe.GetRequiredStationLevel(1))
				return CraftStatus.NeedLevel;
			return null;
		}

		private sealed class Pick
		{
			internal CraftingStation Station;
			internal RecipeRow Row;
			internal bool Intermediate;
		}

		/// <summary>
		/// Finds what to craft now for the main recipe. The result is the main pick or an
		/// intermediate found up to three steps deep. The step from the main recipe to
		/// intermediates is only taken when allowSub is set.
		/// </summary>
		private static Pick Choose(CraftingStation station, RecipeRow mainRow, bool allowSub)
		{
			Picks.Clear();

			string mainKey = KeyOf(station, mainRow);
			// Picks is cleared for each order, so its keys only come from this resolve. The key
			// holds the station instance as well, so the same item from two stations stays apart.
			Picks[mainKey] = new Pick { Station = station, Row = mainRow, Intermediate = false };

			string found = Planner.Resolve(mainKey,
				NeedsOf,
				HaveOf,
				allowSub ? (Func<string, string>)RecipeFor : NoRecipe,
				Planner.MaxDepth);
			return found == null || !Picks.TryGetValue(found, out Pick pick) ? null : pick;
		}

		private static string KeyOf(CraftingStation station, RecipeRow row)
		{
			return station.GetInstanceID() + "|" + row.Prefab;
		}

		private static IReadOnlyList<IngredientNeed> NeedsOf(string key) { return Picks[key].Row.Needs; }
		private static int HaveOf(string item) { return CountIn(item); }
		private static string NoRecipe(string item) { return null; }

		/// <summary>
		/// Returns the first producer that can make the item now. Producers is ordered with this
		/// station first, then the nearest, so the station itself wins any tie.
		/// </summary>
		private static string RecipeFor(string item)
		{
			foreach (CraftingStation station in Producers)
			{
				RecipeRow row = RecipeIndex.FindByShared(station.m_name, item);
				if (row == null || !RecipeAllowed(_player, row))
					continue;
				if (StationProblem(_player, station, row) != null)
					continue;

				string key = KeyOf(station, row);
				if (!Picks.ContainsKey(key))
					Picks[key] = new Pick { Station = station, Row = row, Intermediate = true };
				return key;
			}
			return null;
		}

		/// <summary>
		/// The stations that may make something the chain calls for: this one first, then every valid station
		/// within the radius, nearest first.
		/// </summary>
		private static void BuildProducers(CraftingStation station)
		{
			Producers.Clear();
			Producers.Add(station);

			float radiusSquared = Plugin.Radius.Value * Plugin.Radius.Value;
			foreach (CraftingStation other in Scratch)
			{
				if (other == null || other == station)
					continue;
				if ((other.transform.position - _center).sqrMagnitude > radiusSquared)
					continue;
				ZNetView view = GameAccess.NetViewOf(other);
				if (view != null && view.IsValid())
					Producers.Add(other);
			}

			// Index 0 is the station itself and stays first. With two entries there is nothing to
			// sort, since the range after it holds one station.
			if (Producers.Count > 2)
				Producers.Sort(1, Producers.Count - 1, DistanceFromCenter);
		}

		private static string MissingText(RecipeRow row)
		{
			string missing = null;
			foreach (IngredientNeed need in row.Needs)
			{
				int have = CountIn(need.Item);
				if (have >= need.Amount)
					continue;
				string line = (need.Amount - have) + "x " + Localization.instance.Localize(need.Item);
				missing = missing == null ? line : missing + ", " + line;
			}
			return missing;
		}

		/// <summary>Crafts one batch of a recipe: stores the result in a chest, then takes the ingredients out of the chests.</summary>
		private static CraftStatus CraftOne(Player player, CraftingStation station, RecipeRow row)
		{
			// Ingredients are checked before anything is stored. Storing comes before consuming,
			// so a full chest never costs ingredients.
			foreach (IngredientNeed need in row.Needs)
			{
				if (CountIn(need.Item) < need.Amount)
					return CraftStatus.NoIngredients;
			}

			var prefab = ObjectDB.instance != null ? ObjectDB.instance.GetItemPrefab(row.Prefab) : null;
			Container chest = prefab != null ? PickOutput(prefab, row.Shared, row.Yield) : null;
			if (chest == null)
				return _linkUnavailable ? CraftStatus.ChestUnavailable : CraftStatus.NoRoom;

			var batch = new ChangeBatch();
			try
			{
				Inventory output = chest.GetInventory();
				// The chest is owned and held in the batch before it is written, so the add and
				// the removals go out as one change.
				ChestAccess.Own(ChestRegistry.NetViewOf(chest));
				batch.Hold(output);
				if (!ChestAccess.TryAdd(output, row.Prefab, row.Yield, player.GetPlayerID(), player.GetPlayerName()))
					return CraftStatus.NoRoom;

				try
				{
					foreach (IngredientNeed need in row.Needs)
					{
						int shortfall = Consume(need.Item, need.Amount, batch);
						if (shortfall <= 0)
							continue;

						// If an ingredient is short partway through, the stored result is taken
						// back out. Ingredients already consumed in this loop are not returned.
						output.RemoveItem(row.Shared, row.Yield, -1, true);
						Plugin.Log.LogError("Crafting " + row.Prefab + ": an ingredient (" + need.Item + ") vanished between the check and the craft; the craft was undone.");
						return CraftStatus.NoIngredients;
					}
				}
				catch (Exception)
				{
					output.RemoveItem(row.Shared, row.Yield, -1, true);
					throw;
				}
			}
			finally
			{
				batch.Release();
			}

			PlayEffect(station);
			return CraftStatus.Working;
		}

		private static void RunFermenters(Vector3 center, StationState state)
		{
			FermentIndex.Nearby(center, Plugin.Radius.Value, Barrels);
			state.Barrels = Barrels.Count;

			foreach (Fermenter barrel in Barrels)
			{
				ZNetView view = GameAccess.NetViewOf(barrel);
				if (view == null || !view.IsValid())
					continue;

				// Only empty and finished barrels are handled. Barrels in any other state are left
				// alone.
				int status = GameAccess.StatusOf(barrel);
				if (status == GameAccess.BarrelReady)
					Tap(barrel, view);
				else if (status == GameAccess.BarrelEmpty)
					Fill(barrel, view);
			}
		}

		private static void Tap(Fermenter barrel, ZNetView view)
		{
			if (!FermentIndex.TryGetByShared(GameAccess.ContentOf(barrel), out FermentIndex.Conversion conversion))
				return;

			var prefab = ObjectDB.instance != null ? ObjectDB.instance.GetItemPrefab(conversion.ToPrefab) : null;
			Container chest = prefab != null ? PickOutput(prefab, conversion.ToShared, conversion.Produced) : null;
			if (chest == null)
				return;

			// Only the barrel's owner may empty it. Without ownership the product is never stored.
			ChestAccess.Own(view);
			if (!view.IsOwner())
				return;

			var batch = new ChangeBatch();
			try
			{
				Inventory output = chest.GetInventory();
				ChestAccess.Own(ChestRegistry.NetViewOf(chest));
				batch.Hold(output);
				// Tapped products go in without a crafter id or name, unlike crafted items.
				if (!ChestAccess.TryAdd(output, conversion.ToPrefab, conversion.Produced, 0, string.Empty))
					return;

				try
				{
					GameAccess.EmptyBarrel(barrel);

					// A barrel that still holds something after emptying did not give its product up, so what was
					// stored for it is taken back out of the chest.
					if (!string.IsNullOrEmpty(GameAccess.ContentOf(barrel)))
					{
						output.RemoveItem(conversion.ToShared, conversion.Produced, -1, true);
						Plugin.Log.LogError("A finished barrel (" + conversion.FromPrefab + ") did not empty after its " + conversion.ToPrefab + " were stored; they were taken back out of the chest.");
					}
				}
				catch (Exception)
				{
					output.RemoveItem(conversion.ToShared, conversion.Produced, -1, true);
					throw;
				}
			}
			finally
			{
				batch.Release();
			}
		}

		private static void Fill(Fermenter barrel, ZNetView view)
		{
			// The first conversion with an ingredient in the chests fills the barrel. At most one
			// barrel is filled per call, and no more than one unit.
			foreach (FermentIndex.Conversion conversion in FermentIndex.All)
			{
				if (CountIn(conversion.FromShared) <= 0)
					continue;

				ChestAccess.Own(view);
				if (!view.IsOwner())
					return;

				var batch = new ChangeBatch();
				try
				{
					if (Consume(conversion.FromShared, 1, batch) > 0)
						continue;

					GameAccess.AddToBarrel(barrel, conversion.FromPrefab);

					// Any other contents mean the barrel refused the addition, so the ingredient is given back.
					if (GameAccess.ContentOf(barrel) != conversion.FromShared)
						Refund(conversion, batch);
					return;
				}
				finally
				{
					batch.Release();
				}
			}
		}

		private static void Refund(FermentIndex.Conversion conversion, ChangeBatch batch)
		{
			var prefab = ObjectDB.instance != null ? ObjectDB.instance.GetItemPrefab(conversion.FromPrefab) : null;
			Container chest = prefab != null ? PickAnyOutput(prefab, conversion.FromShared, 1) : null;
			if (chest == null)
			{
				Plugin.Log.LogError("A barrel refused " + conversion.FromPrefab + " and no chest has room to give it back: one was lost.");
				return;
			}
			ChestAccess.Own(ChestRegistry.NetViewOf(chest));
			batch.Hold(chest.GetInventory());
			if (!ChestAccess.TryAdd(chest.GetInventory(), conversion.FromPrefab, 1, 0, string.Empty))
				Plugin.Log.LogError("A barrel refused " + conversion.FromPrefab + " and the chest could not take it back: one was lost.");
		}

		/// <summary>
		/// The linked chest when there is one and it has room, otherwise any usable chest with room; nothing when
		/// the linked chest cannot be used.
		/// </summary>
		private static Container PickOutput(GameObject prefab, string sharedName, int amount)
		{
			if (_linkUnavailable)
				return null;

			// A linked chest without room stops the output. It does not fall back to another
			// chest.
			if (_linked != null)
				return _linked.GetInventory().CanAddItem(prefab, amount) ? _linked : null;

			return PickAnyOutput(prefab, sharedName, amount);
		}

		/// <summary>A usable chest with room, preferring one that already holds the item.</summary>
		private static Container PickAnyOutput(GameObject prefab, string sharedName, int amount)
		{
			// Chests already holding the item are tried first, keeping stacks together. After
			// that, any chest with room is used.
			foreach (Container chest in Usable)
			{
				Inventory inv = chest.GetInventory();
				if (inv.ContainsItemByName(sharedName) && inv.CanAddItem(prefab, amount))
					return chest;
			}
			foreach (Container chest in Usable)
			{
				if (chest.GetInventory().CanAddItem(prefab, amount))
					return chest;
			}
			return null;
		}

		/// <summary>Removes up to `amount` of an item across the usable chests and returns how much is still missing.</summary>
		private static int Consume(string sharedName, int amount, ChangeBatch batch)
		{
			int remaining = amount;
			foreach (Container chest in Usable)
			{
				if (remaining <= 0)
					break;
				Inventory inv = chest.GetInventory();
				// Chests are drained in Usable order until the amount is met. Only chests actually
				// touched are owned and held.
				int take = Math.Min(inv.CountItems(sharedName, -1, true), remaining);
				if (take <= 0)
					continue;
				ChestAccess.Own(ChestRegistry.NetViewOf(chest));
				batch.Hold(inv);
				inv.RemoveItem(sharedName, take, -1, true);
				remaining -= take;
			}
			return remaining;
		}

		private static int CountIn(string sharedName)
		{
			int count = 0;
			foreach (Container chest in Usable)
				count += chest.GetInventory().CountItems(sharedName, -1, true);
			return count;
		}

		/// <summary>Every nearby chest, usable or already in use: the stock is used chests' contents too, only their space is off limits.</summary>
		private static int CountAll(string sharedName)
		{
			int count = 0;
			foreach (Container chest in Found)
				count += chest.GetInventory().CountItems(sharedName, -1, true);
			return count;
		}

		private static int StockOf(Player player, Vector3 center, RecipeRow row, bool useEnd, FermentIndex.Conversion conversion)
		{
			bool inventory = Plugin.CountPlayerInventory.Value;
			// Stock counts chests in use too, and with CountPlayerInventory the player's own
			// inventory. It never counts only the usable chests.
			int units = CountAll(row.Shared) + (inventory ? player.GetInventory().CountItems(row.Shared, -1, true) : 0);
			if (!useEnd)
				return units;
			// Units, finished products and barrels still fermenting are combined by StockUnits
			// into the order's units. A barrel's worth is conversion.Produced.
			int bottles = CountAll(conversion.ToShared) + (inventory ? player.GetInventory().CountItems(conversion.ToShared, -1, true) : 0);
			int barrels = FermentIndex.CountBarrels(center, Plugin.Radius.Value, row.Shared);
			return OrderRules.StockUnits(units, bottles, barrels, conversion.Produced, true);
		}

		private static void PlayEffect(CraftingStation station)
		{
			// Pure presentation: a failure here leaves the craft unaffected.
			if (!Plugin.PlayEffects.Value)
				return;
			try
			{
				station.m_craftItemDoneEffects?.Create(station.transform.position, Quaternion.identity, station.transform);
			}
			catch (Exception) { }
		}

		private static StationState StateFor(CraftingStation station)
		{
			int id = station.GetInstanceID();
			if (!States.TryGetValue(id, out StationState state))
			{
				state = new StationState();
				States[id] = state;
			}
			return state;
		}

		private static void SetAll(StationState state, int count, CraftStatus status)
		{
			for (int i = 0; i < count && i < state.Orders.Length; i++)
			{
				state.Orders[i] = status;
				state.Detail[i] = null;
				state.Making[i] = false;
			}
		}

		/// <summary>
		/// Drops state and jobs of stations missing from the last list copy. It runs every
		/// PruneInterval seconds, so a vanished station's entries stay at most that long.
		/// </summary>
		private static void Prune()
		{
			Live.Clear();
			foreach (CraftingStation station in Scratch)
			{
				if (station != null)
					Live.Add(station.GetInstanceID());
			}

			List<int> ended = null;
			foreach (int id in States.Keys)
			{
				if (!Live.Contains(id))
					(ended ?? (ended = new List<int>())).Add(id);
			}
			if (ended != null)
			{
				foreach (int id in ended)
					States.Remove(id);
			}

			StationJobs.Prune(Live);
		}
	}
}
